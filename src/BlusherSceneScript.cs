using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Runs the blusher factory as a chain of coroutines. Each step turns off its own button and glow
/// and turns on the next one's, so the order is powder, lever, bowl, then for each blusher: belt,
/// filler, cap adder.
/// </summary>
public class BlusherSceneScript : MonoBehaviour
{
	//Declaring Game objects
	public GameObject lever;
	public GameObject selection;
	public GameObject blusherpink;
	public GameObject blusherred;
	public GameObject blusherblue;
	public GameObject blushergreen;

	//This count tracks the current blusher, where 1 is pink,2 is red,3 is green and 4 is blue.
	int count = 1;

	void Start()
	{
		// The two pans on bg run back to back. The second has a 2 s delay equal to the first one's
		// time, so bg goes to x -4.78 over 0-2 s, then to 4.78 over 2-4 s.
		iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -4.78f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 2.0f));
		iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", 4.78f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 2.0f, "delay", 2.0f));
		GameObject.Find("powder-machine-button").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("powder-button-glow").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("powder-button-glow").GetComponent<Animator>().enabled = true;
		ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopSmart);
	}
	void Update()
	{
		
	}

	/// <summary>
	/// The button is disabled before the first yield, so more taps during the 4 s fill do nothing.
	/// </summary>
	IEnumerator PowderButtonClick()
	{
		//Play Tap sound
		ralsanix.elnerex.hit(GameObject.Find("powder-machine-button"));
		//Play Click sound
		ralsanix.elnerex.click();

		//Disabling button click and animation
		GameObject.Find("powder-machine-button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("powder-button-glow").GetComponent<Animator>().enabled = false;
		GameObject.Find("powder-button-glow").GetComponent<SpriteRenderer>().enabled = false;

		//Turning on powder particle system
		GameObject.Find("dropping-powder").GetComponent<ParticleSystem>().Play();

		//Powder will be in the bowl
		iTween.ScaleTo(GameObject.Find("powder"), iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 4f, "islocal", true));

		//Wait till powder is completely added in the bowl
		yield return new WaitForSeconds(4);

		//Turning off powder particle system
		GameObject.Find("dropping-powder").GetComponent<ParticleSystem>().Stop();

		//Enabling lever click and animation
		lever.GetComponent<tk2dButton>().enabled = true;
		// The lever is enabled only after the 4 s wait, which matches the 4 s powder scale, so the
		// bowl is full first.
		GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("indicator").GetComponent<Animator>().enabled = true;
	}

	/// <summary>
	/// The lever turns to -60 in 1 s, but the liquid takes 4 s. The bowl button waits for the
	/// longer one.
	/// </summary>
	IEnumerator LeverClick()
	{
		//Disabling animation when clicked
		GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("indicator").GetComponent<Animator>().enabled = false;

		//Play Tape sound
		ralsanix.elnerex.hit(lever);
		//Play click sound
		ralsanix.elnerex.click();

		//Disbale lever click
		lever.GetComponent<tk2dButton>().enabled = false;

		//Lever is rotating
		iTween.RotateTo(lever, iTween.Hash("z", -60, "easetype", iTween.EaseType.linear, "time", 1f));

		//Turning on fluid running particle system
		GameObject.Find("fluid-in-pipe").GetComponent<ParticleSystem>().Play();

		//Fluid will be added to the bowl
		iTween.ScaleTo(GameObject.Find("liquid"), iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 4f, "islocal", true));

		//Waiting till the fluid is added completely to the bowl
		yield return new WaitForSeconds(4);

		//Turning off fluid running particle system
		GameObject.Find("fluid-in-pipe").GetComponent<ParticleSystem>().Stop();

		//Enabling bowl click button and its animation
		GameObject.Find("bowl-button").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("bowl-button-glow").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("bowl-button-glow").GetComponent<Animator>().enabled = true;
	}

	/// <summary>
	/// Powder shrinks to 0 while the liquid animator runs, so the powder looks like it dissolves
	/// into the liquid.
	/// </summary>
	IEnumerator BowlButtonClick()
	{
		//Play Tap sound
		ralsanix.elnerex.hit(GameObject.Find("bowl-button"));
		//Play click sound
		ralsanix.elnerex.click();

		//Disable bowl click and its animation
		GameObject.Find("bowl-button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("bowl-button-glow").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("bowl-button-glow").GetComponent<Animator>().enabled = false;

		//Turning on the fluid and powder mixing animation
		GameObject.Find("liquid").GetComponent<Animator>().enabled = true;

		//Fluid will be thickens
		iTween.ScaleTo(GameObject.Find("powder"), iTween.Hash("x", 0f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 4f, "islocal", true));

		//Waiting until the fluid is completly thickened
		yield return new WaitForSeconds(4);

		//Mixing animation is off
		GameObject.Find("liquid").GetComponent<Animator>().enabled = false;

		//Bowl will be shifted right;
		iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", 1.3f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 2.0f));

		//Enabling conveyer belt
		selection.SetActive(true);
	}

	/// <summary>
	/// The blusher sent down the belt depends on count, not on what was tapped. The belt is hidden
	/// here and only shown again by CapAdderClick, so one blusher is in progress at a time.
	/// </summary>
	IEnumerator BlusherClick()
	{
		//Play Tap sound
		ralsanix.elnerex.hit(GameObject.Find("blusher"));
		//Play click sound
		ralsanix.elnerex.click();

		//Hiding conveyer belt
		selection.SetActive(false);

		//Cases for each blusher
		switch (count)
		{
		// Unlike cases 2-4, pink does not turn on cap. The later cases need it because
		// CapAdderClick hides cap after each blusher.
		case 1:
			//Pink Blusher is on conveyer belt and moving to the filling position
			StartCoroutine(Move(blusherpink, -3.72f));
			// This 2 s wait equals Move's travel time, so the filler button is enabled only once
			// the blusher has stopped.
			yield return new WaitForSeconds(2);

			GameObject.Find("pink-button").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("pink-outer-glow").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("pink-outer-glow").GetComponent<Animator>().enabled = true;
			break;

		// Filling positions are spaced about 1.86 apart in local x, for example -3.72 to -1.856 is
		// 1.864.
		case 2:
			//Cap will be visible
			GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = true;

			//Red Blusher is on conveyer belt and moving to the filling position
			StartCoroutine(Move(blusherred, -1.856f));
			yield return new WaitForSeconds(2);

			GameObject.Find("red-button").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("red-outer-glow").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("red-outer-glow").GetComponent<Animator>().enabled = true;
			break;

		case 3:
			//Cap will be visible
			GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = true;

			//Green Blusher is on conveyer belt and moving to the filling position
			StartCoroutine(Move(blushergreen, -0.007f));
			yield return new WaitForSeconds(2);

			GameObject.Find("green-button").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("green-outer-glow").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("green-outer-glow").GetComponent<Animator>().enabled = true;
			break;

		case 4:
			//Cap will be visible
			GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = true;

			//Blue Blusher is on conveyer belt and moving to the filling position
			StartCoroutine(Move(blusherblue, 1.875f));
			yield return new WaitForSeconds(2);

			GameObject.Find("blue-button").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("blue-outer-glow").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("blue-outer-glow").GetComponent<Animator>().enabled = true;
			break;
		// With the shown code count stays between 1 and 4, because case 4 of CapAdderClick does
		// not increment it.
		default:
			break;
		}
	}

	/// <summary>
	/// Moves the specified obj along the conveyer belt to x.
	/// </summary>
	/// <param name="obj">Object.</param>
	/// <param name="x">The x coordinate.</param>
	IEnumerator Move(GameObject obj, float x)
	{
		//Conveyer belt roller and line animation turned on
		GameObject.Find("conveyer-rollers").GetComponent<Animator>().enabled = true;
		// Both belt animators run only while a blusher is moving and are switched off after the
		// same 2 s.
		GameObject.Find("lines").GetComponent<Animator>().enabled = true;

		//Blusher is moving to its filling position
		iTween.MoveTo(obj, iTween.Hash("x", x, "easetype", iTween.EaseType.linear, "time", 2f, "islocal", true));
		// Keep this wait equal to the iTween time, or the belt stops before or after the blusher
		// does.
		yield return new WaitForSeconds(2);

		//Conveyer belt roller and line animation turned off
		GameObject.Find("conveyer-rollers").GetComponent<Animator>().enabled = false;
		GameObject.Find("lines").GetComponent<Animator>().enabled = false;
	}

	void FillerButtonClick()
	{
		StartCoroutine(FillerClick(count));
	}

	/// <summary>
	/// Handles the click on a colour filler.
	/// </summary>
	/// <param name="n">n is to denote the case.</param>
	IEnumerator FillerClick(int n)
	{
		//cases according to the colours
		switch (n)
		{
		// n uses the same colour numbering as count: 1 pink, 2 red, 3 green, 4 blue.
		case 1:
			//Play Tap sound
			ralsanix.elnerex.hit(GameObject.Find("pink-button"));
			//Play click sound
			ralsanix.elnerex.click();

			//Disable click on the filler and its animation
			GameObject.Find("pink-button").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("pink-outer-glow").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("pink-outer-glow").GetComponent<Animator>().enabled = false;

			//Pink pipe will move down to add the pink powder in the bowl
			iTween.MoveTo(GameObject.Find("pink-stick"), iTween.Hash("y", -5f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));

			//Making pink powder enabled
			GameObject.Find("pink").GetComponent<SpriteRenderer>().enabled = true;
			// The stick moves down over 1 s. The powder starts growing 0.4 s in, while the stick
			// is still moving.
			yield return new WaitForSeconds(.4f);

			//Pink powder will be added
			iTween.ScaleTo(GameObject.Find("pink"), iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
			// This 4 s wait outlasts both 1 s tweens, so the powder is fully shown before the
			// blusher leaves.
			yield return new WaitForSeconds(4);

			//Moving pink blusher towards cap adder
			StartCoroutine(Move(blusherpink, 5.97f));

			//Shifting bowl towards left
			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -4.78f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 2.0f));
			// Every colour goes to the same cap adder position, 5.97. bg pans to -4.78 over the
			// same 2 s.
			break;

		case 2:
			//Play Tap sound
			ralsanix.elnerex.hit(GameObject.Find("red-button"));
			//Play click sound
			ralsanix.elnerex.click();

			//Disable click on the filler and its animation
			GameObject.Find("red-button").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("red-outer-glow").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("red-outer-glow").GetComponent<Animator>().enabled = false;

			//Red pipe will move down to add the red powder in the bowl
			iTween.MoveTo(GameObject.Find("red-stick"), iTween.Hash("y", -5f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));

			//Making red powder enabled
			GameObject.Find("red").GetComponent<SpriteRenderer>().enabled = true;
			yield return new WaitForSeconds(.4f);

			//Red powder will be added
			iTween.ScaleTo(GameObject.Find("red"), iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
			yield return new WaitForSeconds(4);

			//Moving red blusher towards cap adder
			StartCoroutine(Move(blusherred, 5.97f));

			//Shifting bowl towards left
			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -4.78f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 2.0f));
			break;

		case 3:
			//Play Tap sound
			ralsanix.elnerex.hit(GameObject.Find("green-button"));
			//Play click sound
			ralsanix.elnerex.click();

			//Disable click on the filler and its animation
			GameObject.Find("green-button").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("green-outer-glow").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("green-outer-glow").GetComponent<Animator>().enabled = false;

			//Green pipe will move down to add the green powder in the bowl
			iTween.MoveTo(GameObject.Find("green-stick"), iTween.Hash("y", -5f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));

			//Making green powder enabled
			GameObject.Find("green").GetComponent<SpriteRenderer>().enabled = true;
			yield return new WaitForSeconds(.4f);

			//Green powder will be added
			iTween.ScaleTo(GameObject.Find("green"), iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
			yield return new WaitForSeconds(4);

			//Moving green blusher towards cap adder
			StartCoroutine(Move(blushergreen, 5.97f));

			//Shifting bowl towards left
			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -4.78f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 2.0f));
			break;

		case 4:
			//Play Tap sound
			ralsanix.elnerex.hit(GameObject.Find("blue-button"));
			//Play click sound
			ralsanix.elnerex.click();

			//Disable click on the filler and its animation
			GameObject.Find("blue-button").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("blue-outer-glow").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("blue-outer-glow").GetComponent<Animator>().enabled = false;

			//Blue pipe will move down to add the blue powder in the bowl
			iTween.MoveTo(GameObject.Find("blue-stick"), iTween.Hash("y", -5f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));

			//Making blue powder enabled
			GameObject.Find("blue").GetComponent<SpriteRenderer>().enabled = true;
			yield return new WaitForSeconds(.4f);

			//Blue powder will be added
			iTween.ScaleTo(GameObject.Find("blue"), iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
			yield return new WaitForSeconds(4);

			//Moving blue blusher towards cap adder
			StartCoroutine(Move(blusherblue, 5.97f));

			//Shifting bowl towards left
			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -4.78f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 2.0f));
			break;
		// Any other n skips the filling but still enables the cap adder after 2 s.
		default:
			break;
		}

		// This 2 s equals Move's travel to 5.97, so the cap adder is enabled only when the blusher
		// is under it.
		yield return new WaitForSeconds(2);

		//Enabling cap adder lever and its animation
		GameObject.Find("cap-adder-button").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("cap-adder-glow").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("cap-adder-glow").GetComponent<Animator>().enabled = true;
	}

	IEnumerator CapAdderClick()
	{
		//Play Tap sound
		ralsanix.elnerex.hit(GameObject.Find("cap-adder-button"));
		//Play click sound
		ralsanix.elnerex.click();

		//Disabling cap adder lever click and animation
		GameObject.Find("cap-adder-button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("cap-adder-glow").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("cap-adder-glow").GetComponent<Animator>().enabled = false;

		//Cases for different colours 
		switch (count)
		{
		// The adder drops to y 0.88 in 1 s. The extra second of waiting keeps it down before the
		// shared cap sprite is swapped for the coloured one.
		case 1:
			//Cap adder goes down and cap removed from the original blusher and transforms into pink cap
			iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash("y", 0.88f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));

			yield return new WaitForSeconds(2);

			// cap is one shared sprite. It is hidden here and shown again by BlusherClick for the
			// next colour.
			GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("pink-cap").GetComponent<SpriteRenderer>().enabled = true;

			//Cap adder move back up
			iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash("y", 3.07f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));

			yield return new WaitForSeconds(1);

			//Cap added to the blusher and moved to next process
			StartCoroutine(Move(blusherpink, 11f));
			// bg starts panning back to 1.3 one second into the blusher's 2 s exit to x 11, so the
			// two overlap.
			yield return new WaitForSeconds(1);

			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", 1.3f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 2.0f));

			// count must advance before the belt is shown again, or the next tap would resend the
			// same blusher.
			count += 1;

			//Showing conveyer belt
			selection.SetActive(true);
			break;

		case 2:
			//Cap adder goes down and cap removed from the original blusher and transforms into red cap
			iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash("y", 0.88f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));

			yield return new WaitForSeconds(2);

			GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("red-cap").GetComponent<SpriteRenderer>().enabled = true;

			//Cap adder move back up
			iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash("y", 3.07f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));

			yield return new WaitForSeconds(1);

			//Cap added to the blusher and moved to next process
			StartCoroutine(Move(blusherred, 11f));
			yield return new WaitForSeconds(1);

			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", 1.3f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 2.0f));

			count += 1;

			//Showing conveyer belt
			selection.SetActive(true);
			break;

		case 3:
			//Cap adder goes down and cap removed from the original blusher and transforms into green cap
			iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash("y", 0.88f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));

			yield return new WaitForSeconds(2);

			GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("green-cap").GetComponent<SpriteRenderer>().enabled = true;

			//Cap adder move back up
			iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash("y", 3.07f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));

			yield return new WaitForSeconds(1);

			//Cap added to the blusher and moved to next process
			StartCoroutine(Move(blushergreen, 11f));
			yield return new WaitForSeconds(1);

			iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", 1.3f, "y", 0f, "easetype", iTween.EaseType.linear, "time", 2.0f));

			count += 1;

			//Showing conveyer belt
			selection.SetActive(true);
			break;

		// For the last blusher count is not advanced and the belt is not shown again. Instead the
		// object named button slides in.
		case 4:
			//Cap adder goes down and cap removed from the original blusher and transforms into blue cap
			iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash("y", 0.88f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));

			yield return new WaitForSeconds(2);

			GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("blue-cap").GetComponent<SpriteRenderer>().enabled = true;

			//Cap adder move back up
			iTween.MoveTo(GameObject.Find("cap-adder"), iTween.Hash("y", 3.07f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));

			yield return new WaitForSeconds(1);

			//Cap added to the blusher and moved to next process
			StartCoroutine(Move(blusherblue, 11f));
			// 3 s covers the 2 s exit of the blue blusher plus 1 s before the button moves.
			yield return new WaitForSeconds(3);

			iTween.MoveTo(GameObject.Find("button"), iTween.Hash("x", 8f, "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
			break;
		default:
			break;
		}
	}

	void Next()
	{
		//Play Tap sound
		ralsanix.elnerex.hit(GameObject.Find("next"));
		//Play click sound
		ralsanix.elnerex.click();

		// The static value is assigned before the load, so it is already set when LoadingScene
		// starts.
		LoadingScene.SceneNumber = 101;
		SceneManager.LoadScene("LoadingScene");

	}
}
