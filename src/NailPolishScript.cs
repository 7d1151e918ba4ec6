/*
 * Runs one scene as a timed sequence of animations driven by button handlers. A lever fills a vat,
 * a bowl button finishes the fill, and then four bottles are processed in turn, pink, red, green
 * and blue. Each bottle is moved by conveyor to its slot, filled at a station, capped, and moved
 * off. The single field count records which bottle is in progress, and every later handler
 * branches on it. Each handler turns off its own button and turns on the next one only after its
 * animations end, so the buttons can only be pressed in that order.
 */
using System.Collections;
using System.Collections.Generic;
using ralsanix;
using UnityEngine;
using UnityEngine.SceneManagement;

public class NailPolishScript : MonoBehaviour
{
	/// <summary>
	/// Rotated by LeverClick, which also turns off its tk2dButton so the lever can be pulled only
	/// once.
	/// </summary>
	public GameObject lever;

	/// <summary>
	/// Shown when a bottle can be picked (after the bowl step and after each of the first three
	/// caps) and hidden again by NailPolishClick.
	/// </summary>
	public GameObject selection;

	/// <summary>
	/// The four bottle objects are moved along local x by Move. Each goes to its own slot, then to
	/// 4.69 for filling, then to 11 to leave.
	/// </summary>
	public GameObject nailpolishpink;

	public GameObject nailpolishred;

	public GameObject nailpolishblue;

	public GameObject nailpolishgreen;

	/// <summary>
	/// Which bottle is in progress, from 1 to 4. Only CapAdderClick raises it, in cases 1 to 3, so
	/// it stays at 4 after the last bottle.
	/// </summary>
	private int count = 1;

	/// <summary>
	/// Pans the background and shows the animated indicator that points to the lever.
	/// </summary>
	private void Start()
	{
		iTween.MoveTo(GameObject.Find("bg"), iTween.Hash(new object[]
		{
			"x",
			-4.78f,
			"y",
			0f,
			"easetype",
			iTween.EaseType.linear,
			"time",
			2f
		}));
		// The 2 s delay equals the first tween's 2 s duration, so the background reaches x -4.78
		// at 2 s and then x 4.78 at 4 s.
		iTween.MoveTo(GameObject.Find("bg"), iTween.Hash(new object[]
		{
			"x",
			4.78f,
			"y",
			0f,
			"easetype",
			iTween.EaseType.linear,
			"time",
			2f,
			"delay",
			2f
		}));
		GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("indicator").GetComponent<Animator>().enabled = true;
		// Requests a banner at the top smart position through ElneRexAds.
		ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopSmart);
	}

	private void Update()
	{
	}

	/// <summary>
	/// First step of the sequence. It hides the lever indicator, fills the fluid over 5 s, and only
	/// then enables the bowl button.
	/// </summary>
	private IEnumerator LeverClick()
	{
		GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("indicator").GetComponent<Animator>().enabled = false;
		elnerex.hit(this.lever);
		elnerex.click();
		iTween.RotateTo(this.lever, iTween.Hash(new object[]
		{
			"z",
			-60,
			"easetype",
			iTween.EaseType.linear,
			"time",
			1f
		}));
		// Turning the button off here keeps a second press from starting another fill while this
		// coroutine runs.
		this.lever.GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("fluid-in-pipe").GetComponent<ParticleSystem>().Play();
		// Scales the local fluid scale up to 1×1 over 5 s. The 5 s wait below matches it, so the
		// particles stop when the scale reaches full size.
		iTween.ScaleTo(GameObject.Find("fluid"), iTween.Hash(new object[]
		{
			"x",
			1f,
			"y",
			1f,
			"easetype",
			iTween.EaseType.linear,
			"time",
			5f,
			"islocal",
			true
		}));
		yield return new WaitForSeconds(5f);
		GameObject.Find("fluid-in-pipe").GetComponent<ParticleSystem>().Stop();
		// The bowl button and its glow appear only after the fill, which enforces the
		// lever-then-bowl order.
		GameObject.Find("bowl-button").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("bowl-button-glow").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("bowl-button-glow").GetComponent<Animator>().enabled = true;
		yield break;
	}

	/// <summary>
	/// Plays the fluid Animator for 3 s, then pans the background to x 1.3 and shows the selection
	/// object so a bottle can be picked.
	/// </summary>
	private IEnumerator BowlButtonClick()
	{
		elnerex.hit(GameObject.Find("bowl-button"));
		elnerex.click();
		GameObject.Find("bowl-button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("bowl-button-glow").GetComponent<Animator>().enabled = false;
		GameObject.Find("bowl-button-glow").GetComponent<SpriteRenderer>().enabled = false;
		// The Animator runs only for the 3 s wait and is then turned off again.
		GameObject.Find("fluid").GetComponent<Animator>().enabled = true;
		yield return new WaitForSeconds(3f);
		GameObject.Find("fluid").GetComponent<Animator>().enabled = false;
		iTween.MoveTo(GameObject.Find("bg"), iTween.Hash(new object[]
		{
			"x",
			1.3f,
			"y",
			0f,
			"easetype",
			iTween.EaseType.linear,
			"time",
			2f
		}));
		this.selection.SetActive(true);
		yield break;
	}

	/// <summary>
	/// Sends the bottle picked by count to its slot and, 2 s later, enables that colour's fill
	/// button and glow. Cases 2 to 4 also show the cap sprite, but case 1 does not.
	/// </summary>
	private IEnumerator NailPolishClick()
	{
		elnerex.hit(GameObject.Find("nailpolish"));
		elnerex.click();
		this.selection.SetActive(false);
		// With count from 1 to 4, the slots are pink -4.1, red -2.23, green -0.373 and blue 1.532
		// in local x. Any other value matches no case and does nothing.
		switch (this.count)
		{
		case 1:
			base.StartCoroutine(this.Move(this.nailpolishpink, -4.1f));
			// Move takes 2 s, so this wait enables the button just as the bottle stops.
			yield return new WaitForSeconds(2f);
			GameObject.Find("pink-button").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("pink-outer-glow").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("pink-outer-glow").GetComponent<Animator>().enabled = true;
			break;
		case 2:
			GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = true;
			base.StartCoroutine(this.Move(this.nailpolishred, -2.23f));
			yield return new WaitForSeconds(2f);
			GameObject.Find("red-button").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("red-outer-glow").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("red-outer-glow").GetComponent<Animator>().enabled = true;
			break;
		case 3:
			GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = true;
			base.StartCoroutine(this.Move(this.nailpolishgreen, -0.373f));
			yield return new WaitForSeconds(2f);
			GameObject.Find("green-button").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("green-outer-glow").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("green-outer-glow").GetComponent<Animator>().enabled = true;
			break;
		case 4:
			GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = true;
			base.StartCoroutine(this.Move(this.nailpolishblue, 1.532f));
			yield return new WaitForSeconds(2f);
			GameObject.Find("blue-button").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("blue-outer-glow").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("blue-outer-glow").GetComponent<Animator>().enabled = true;
			break;
		}
		yield break;
	}

	/// <summary>
	/// Moves obj to local x over 2 s. The roller and line Animators run only during that 2 s
	/// window. Callers start it with StartCoroutine and often wait about 2 s themselves so they
	/// stay in step.
	/// </summary>
	private IEnumerator Move(GameObject obj, float x)
	{
		GameObject.Find("conveyer-rollers").GetComponent<Animator>().enabled = true;
		GameObject.Find("lines").GetComponent<Animator>().enabled = true;
		// Only x is given, so the object's y stays as it is.
		iTween.MoveTo(obj, iTween.Hash(new object[]
		{
			"x",
			x,
			"easetype",
			iTween.EaseType.linear,
			"time",
			2f,
			"islocal",
			true
		}));
		yield return new WaitForSeconds(2f);
		GameObject.Find("conveyer-rollers").GetComponent<Animator>().enabled = false;
		GameObject.Find("lines").GetComponent<Animator>().enabled = false;
		yield break;
	}

	/// <summary>
	/// Passes the current count as a value. FillerClick then works on that bottle even if count
	/// changes later.
	/// </summary>
	private void FillerButtonClick()
	{
		base.StartCoroutine(this.FillerClick(this.count));
	}

	/// <summary>
	/// Fill sequence for bottle n. The stick goes down in 1 s, the mask moves to local y -1.2 in 4
	/// s, and the stick goes back up in 1 s. Then the bottle moves to x 4.69 while the background
	/// pans to -4.78. After a final 2 s wait the handle button is enabled, which is 8 s after the
	/// press. An n outside 1 to 4 skips straight to that wait and still enables the handle.
	/// </summary>
	private IEnumerator FillerClick(int n)
	{
		switch (n)
		{
		case 1:
			elnerex.hit(GameObject.Find("pink-button"));
			elnerex.click();
			GameObject.Find("pink-button").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("pink-outer-glow").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("pink-outer-glow").GetComponent<Animator>().enabled = false;
			// Pink and green sticks go down to local y -2.7 and back up to -1.5. Red and blue use
			// -1.9 and -0.8.
			iTween.MoveTo(GameObject.Find("pink-stick"), iTween.Hash(new object[]
			{
				"y",
				-2.7f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				1f,
				"islocal",
				true
			}));
			yield return new WaitForSeconds(1f);
			// All four colours use the same mask target. CapAdderClick moves the mask back to
			// -3.53 so the next bottle starts from there.
			iTween.MoveTo(GameObject.Find("mask"), iTween.Hash(new object[]
			{
				"y",
				-1.2f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				4f,
				"islocal",
				true
			}));
			yield return new WaitForSeconds(4f);
			iTween.MoveTo(GameObject.Find("pink-stick"), iTween.Hash(new object[]
			{
				"y",
				-1.5f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				1f,
				"islocal",
				true
			}));
			yield return new WaitForSeconds(1f);
			// Started without waiting. It runs at the same time as the background pan below, and
			// both last 2 s.
			base.StartCoroutine(this.Move(this.nailpolishpink, 4.69f));
			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash(new object[]
			{
				"x",
				-4.78f,
				"y",
				0f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				2f
			}));
			break;
		case 2:
			elnerex.hit(GameObject.Find("red-button"));
			elnerex.click();
			GameObject.Find("red-button").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("red-outer-glow").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("red-outer-glow").GetComponent<Animator>().enabled = false;
			iTween.MoveTo(GameObject.Find("red-stick"), iTween.Hash(new object[]
			{
				"y",
				-1.9f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				1f,
				"islocal",
				true
			}));
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("mask"), iTween.Hash(new object[]
			{
				"y",
				-1.2f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				4f,
				"islocal",
				true
			}));
			yield return new WaitForSeconds(4f);
			iTween.MoveTo(GameObject.Find("red-stick"), iTween.Hash(new object[]
			{
				"y",
				-0.8f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				1f,
				"islocal",
				true
			}));
			yield return new WaitForSeconds(1f);
			base.StartCoroutine(this.Move(this.nailpolishred, 4.69f));
			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash(new object[]
			{
				"x",
				-4.78f,
				"y",
				0f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				2f
			}));
			break;
		case 3:
			elnerex.hit(GameObject.Find("green-button"));
			elnerex.click();
			GameObject.Find("green-button").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("green-outer-glow").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("green-outer-glow").GetComponent<Animator>().enabled = false;
			iTween.MoveTo(GameObject.Find("green-stick"), iTween.Hash(new object[]
			{
				"y",
				-2.7f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				1f,
				"islocal",
				true
			}));
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("mask"), iTween.Hash(new object[]
			{
				"y",
				-1.2f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				4f,
				"islocal",
				true
			}));
			yield return new WaitForSeconds(4f);
			iTween.MoveTo(GameObject.Find("green-stick"), iTween.Hash(new object[]
			{
				"y",
				-1.5f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				1f,
				"islocal",
				true
			}));
			yield return new WaitForSeconds(1f);
			base.StartCoroutine(this.Move(this.nailpolishgreen, 4.69f));
			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash(new object[]
			{
				"x",
				-4.78f,
				"y",
				0f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				2f
			}));
			break;
		case 4:
			elnerex.hit(GameObject.Find("blue-button"));
			elnerex.click();
			GameObject.Find("blue-button").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("blue-outer-glow").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("blue-outer-glow").GetComponent<Animator>().enabled = false;
			iTween.MoveTo(GameObject.Find("blue-stick"), iTween.Hash(new object[]
			{
				"y",
				-1.9f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				1f,
				"islocal",
				true
			}));
			// Only the blue case turns this sprite on, and it happens during the stick's descent.
			GameObject.Find("blue").GetComponent<SpriteRenderer>().enabled = true;
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("mask"), iTween.Hash(new object[]
			{
				"y",
				-1.2f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				4f,
				"islocal",
				true
			}));
			yield return new WaitForSeconds(4f);
			iTween.MoveTo(GameObject.Find("blue-stick"), iTween.Hash(new object[]
			{
				"y",
				-0.8f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				1f,
				"islocal",
				true
			}));
			yield return new WaitForSeconds(1f);
			base.StartCoroutine(this.Move(this.nailpolishblue, 4.69f));
			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash(new object[]
			{
				"x",
				-4.78f,
				"y",
				0f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				2f
			}));
			break;
		}
		// This covers the 2 s Move, so the handle can't be pressed until the bottle is at the
		// filling spot.
		yield return new WaitForSeconds(2f);
		GameObject.Find("handle").GetComponent<tk2dButton>().enabled = true;
		yield break;
	}

	/// <summary>
	/// Capping step for the bottle given by count. It turns off the handle, swings it to 0° and
	/// back to 32.55°, and lowers the cap adder to local y 2.59. It then swaps the generic cap
	/// sprite for the coloured cap, raises the adder to 3.45, and sends the bottle to x 11. Cases 1
	/// to 3 then raise count and show the selection again. Case 4 ends the sequence instead.
	/// </summary>
	private IEnumerator CapAdderClick()
	{
		elnerex.hit(GameObject.Find("handle"));
		elnerex.click();
		GameObject.Find("handle").GetComponent<tk2dButton>().enabled = false;
		iTween.RotateTo(GameObject.Find("handle"), iTween.Hash(new object[]
		{
			"z",
			0,
			"easetype",
			iTween.EaseType.linear,
			"time",
			0.5f,
			"islocal",
			true
		}));
		// The wait is twice the 0.5 s rotation, so the handle rests at 0° for 0.5 s before it
		// swings back.
		yield return new WaitForSeconds(1f);
		iTween.RotateTo(GameObject.Find("handle"), iTween.Hash(new object[]
		{
			"z",
			32.55,
			"easetype",
			iTween.EaseType.linear,
			"time",
			0.5f,
			"islocal",
			true
		}));
		switch (this.count)
		{
		case 1:
			// This 1 s descent starts together with the handle's return swing. The 2 s wait below
			// is enough for both to finish before the cap sprites are swapped.
			iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash(new object[]
			{
				"y",
				2.59f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				1f,
				"islocal",
				true
			}));
			yield return new WaitForSeconds(2f);
			GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("pink-cap").GetComponent<SpriteRenderer>().enabled = true;
			iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash(new object[]
			{
				"y",
				3.45f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				1f,
				"islocal",
				true
			}));
			yield return new WaitForSeconds(1f);
			// Only 1 s is awaited of Move's 2 s. The background pan therefore starts while the
			// bottle is still moving out.
			base.StartCoroutine(this.Move(this.nailpolishpink, 11f));
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash(new object[]
			{
				"x",
				1.3f,
				"y",
				0f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				2f
			}));
			// count is raised before the selection is shown, so the next NailPolishClick picks the
			// next bottle. For example, after pink (1) it picks red (2).
			this.count++;
			this.selection.SetActive(true);
			iTween.MoveTo(GameObject.Find("mask"), iTween.Hash(new object[]
			{
				"y",
				-3.53f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				4f,
				"islocal",
				true
			}));
			break;
		case 2:
			iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash(new object[]
			{
				"y",
				2.59f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				1f,
				"islocal",
				true
			}));
			yield return new WaitForSeconds(2f);
			GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("red-cap").GetComponent<SpriteRenderer>().enabled = true;
			iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash(new object[]
			{
				"y",
				3.45f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				1f,
				"islocal",
				true
			}));
			yield return new WaitForSeconds(1f);
			base.StartCoroutine(this.Move(this.nailpolishred, 11f));
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash(new object[]
			{
				"x",
				1.3f,
				"y",
				0f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				2f
			}));
			this.count++;
			this.selection.SetActive(true);
			iTween.MoveTo(GameObject.Find("mask"), iTween.Hash(new object[]
			{
				"y",
				-3.53f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				4f,
				"islocal",
				true
			}));
			break;
		case 3:
			iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash(new object[]
			{
				"y",
				2.59f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				1f,
				"islocal",
				true
			}));
			yield return new WaitForSeconds(2f);
			GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("green-cap").GetComponent<SpriteRenderer>().enabled = true;
			iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash(new object[]
			{
				"y",
				3.45f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				1f,
				"islocal",
				true
			}));
			yield return new WaitForSeconds(1f);
			base.StartCoroutine(this.Move(this.nailpolishgreen, 11f));
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash(new object[]
			{
				"x",
				1.3f,
				"y",
				0f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				2f
			}));
			this.count++;
			this.selection.SetActive(true);
			iTween.MoveTo(GameObject.Find("mask"), iTween.Hash(new object[]
			{
				"y",
				-3.53f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				4f,
				"islocal",
				true
			}));
			break;
		// The last bottle does not raise count or show the selection. It pans the background to
		// -4.78 rather than 1.3.
		case 4:
			iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash(new object[]
			{
				"y",
				2.59f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				1f,
				"islocal",
				true
			}));
			yield return new WaitForSeconds(2f);
			GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("blue-cap").GetComponent<SpriteRenderer>().enabled = true;
			iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash(new object[]
			{
				"y",
				3.45f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				1f,
				"islocal",
				true
			}));
			yield return new WaitForSeconds(1f);
			base.StartCoroutine(this.Move(this.nailpolishblue, 11f));
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash(new object[]
			{
				"x",
				-4.78f,
				"y",
				0f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				2f
			}));
			iTween.MoveTo(GameObject.Find("mask"), iTween.Hash(new object[]
			{
				"y",
				-3.53f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				4f,
				"islocal",
				true
			}));
			// After 3 s, during the 4 s mask reset, the object named "button" slides to local x 8.
			yield return new WaitForSeconds(3f);
			iTween.MoveTo(GameObject.Find("button"), iTween.Hash(new object[]
			{
				"x",
				8f,
				"easetype",
				iTween.EaseType.linear,
				"time",
				1f,
				"islocal",
				true
			}));
			break;
		}
		yield break;
	}

	/// <summary>
	/// Sets LoadingScene.SceneNumber to 12 before loading the scene named "LoadingScene". The value
	/// has to be set first, because it must already be in place when that scene loads.
	/// </summary>
	private void Next()
	{
		elnerex.hit(GameObject.Find("next"));
		elnerex.click();
		LoadingScene.SceneNumber = 12;
		SceneManager.LoadScene("LoadingScene");
	}
}
