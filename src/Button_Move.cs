/*
 * Runs a timed, click-by-click planting sequence: two dig spots are each dug in three clicks, two
 * seed packs are emptied, two watering tools are used, and tomatoes are animated before the next
 * scene can be loaded. Each public handler plays click feedback and starts a coroutine by name.
 * The coroutine disables the clicked button, reveals scene sprites after fixed waits, and at its
 * end activates or enables what the next step needs, usually with a pointer sprite. The two dig
 * counters carry state between clicks.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Button_Move : MonoBehaviour {

	/// <summary>
	/// Clicks made on the first dig button. Digining_Process_1 reads it to pick the stage: 1 is the
	/// small hole, 2 the medium hole, and 3 the large hole plus the hand-over to the second dig
	/// button.
	/// </summary>
	int counter;
	/// <summary>
	/// The same click count for the second dig button, read by Digining_Process_2.
	/// </summary>
	int counter_1;

	/// <summary>
	/// Inspector references used for SetActive. GameObject.Find cannot locate an inactive object,
	/// so a hidden button cannot be reached by name.
	/// </summary>
	public GameObject Diging_Button;
	public GameObject Diging_Button1;

	int pack_Counter;

	/// <summary>
	/// Swapped by Seeds_Move: pack_1 is hidden and pack_2 is shown once the first pack has been
	/// emptied.
	/// </summary>
	public GameObject pack_1;
	public GameObject pack_2;

	/// <summary>
	/// Swapped at the end of Plant_Animation, and the second one is hidden in Plant_Animation2.
	/// </summary>
	public GameObject water_tool_1;
	public GameObject water_tool_2;

	public GameObject Bascket;


	// Use this for initialization
	void Start () {
		counter = 0;
		// Plays the opening sparkle and sound, then slides the first dig button in with its Button
		// disabled so it cannot be clicked mid-slide.
		GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("particle1 (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Diging_Button").GetComponent<Button> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("Diging_Button"), iTween.Hash ("Position", new Vector3 (373, -70, 0), "time", 3.0F, "islocal", true));
		// The pointer and the clickable button appear after 2 s, before the 3 s slide has ended.
		Invoke ("indicator", 2);
	}

	/// <summary>
	/// Shows the pointer, loops it linearly towards world point (4.98, -0.62, 0) and makes the
	/// first dig button clickable. It is called once from Start through Invoke.
	/// </summary>
	void indicator(){
		GameObject.Find ("Vector-Smart-Object-3").GetComponent<SpriteRenderer> ().enabled = true;
		iTween.MoveTo (GameObject.Find ("Vector-Smart-Object-3"), iTween.Hash ("x", 4.98, "y", -0.62, "z", 0.0f, "time", 1.0F, "speed", 1.5f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		GameObject.Find ("Diging_Button").GetComponent<Button> ().enabled = true;
	}

	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// The increment must come before StartCoroutine, because the coroutine runs up to its first
	/// yield at once and reads counter then to choose its stage.
	/// </summary>
	public void Tool_Click()					//tool is Dig
	{
		counter++;
		GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();
		Debug.Log ("Hello");
		GameObject.Find ("click (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Vector-Smart-Object-3").GetComponent<SpriteRenderer> ().enabled = false;

		GameObject.Find ("Diging_Button").GetComponent<Animator> ().enabled = true;
		StartCoroutine ("Digining_Process_1");
	}

	/// <summary>
	/// Plays the dig stage matching counter. The button stays disabled while a stage runs, so a
	/// click cannot start an overlapping stage. Stage 1 re-enables it after 1.0+1.0+0.2+1.0 = 3.2
	/// s, and stage 2 after 0.5+1.5+0.2+1.0 = 3.2 s. A counter above 3 matches no branch.
	/// </summary>
	IEnumerator Digining_Process_1(){
		if (counter == 1) {
            GameObject.Find ("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Diging_Button").GetComponent<Button> ().enabled = false;
			yield return new WaitForSeconds (1.0f);
			GameObject.Find ("small_Hole").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("Diging_Button").GetComponent<Button> ().enabled = false;
			yield return new WaitForSeconds (1.0f);
			GameObject.Find ("Diging_Button").GetComponent<Animator> ().enabled = false;
			yield return new WaitForSeconds (0.2f);
			GameObject.Find ("mud").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (1.0f);
			GameObject.Find ("Diging_Button").GetComponent<Button> ().enabled = true;
			GameObject.Find ("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource> ().Stop ();
		}
        if (counter == 2)
        {
            GameObject.Find("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("Diging_Button").GetComponent<Button>().enabled = false;
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("Mediam_Hole").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Diging_Button").GetComponent<Button>().enabled = false;
            yield return new WaitForSeconds(1.5f);
            GameObject.Find("Diging_Button").GetComponent<Animator>().enabled = false;
            yield return new WaitForSeconds(0.2f);
            GameObject.Find("mud (1)").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource>().Stop();
            GameObject.Find("Diging_Button").GetComponent<Button>().enabled = true;
        }
        // Shows the large hole and stones, hides the button's first child sprite and slides the
        // button away. After 4.7 s it leaves the first button disabled and inactive, and shows the
        // second dig button with its pointer.
        if (counter == 3) {
			GameObject.Find ("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Diging_Button").GetComponent<Button> ().enabled = false;
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("Large_Hole").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("stone1").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("stone2").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("Diging_Button").GetComponent<Button> ().enabled = false;
			yield return new WaitForSeconds (1.0f);
			GameObject.Find ("Diging_Button").GetComponent<Animator> ().enabled = false;
			yield return new WaitForSeconds (0.2f);
			GameObject.Find ("mud (2)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("Diging_Button").GetComponent<Button> ().enabled = false;
			GameObject.Find ("Diging_Button").transform.GetChild(0).gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			yield return new WaitForSeconds (1.0f);
			iTween.MoveTo (GameObject.Find ("Diging_Button"), iTween.Hash ("Position", new Vector3 (-34, -10, 0), "time", 3.0F, "islocal", true));
			yield return new WaitForSeconds (2.0f);
			// Diging_Button1 must be active before Tool_Click_2 looks it up by name.
			Diging_Button.gameObject.SetActive (false);
			Diging_Button1.gameObject.SetActive (true);
			GameObject.Find ("Vector-Smart-Object-3 (1)").GetComponent<SpriteRenderer> ().enabled = true;

			GameObject.Find ("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource> ().Stop ();
		}
	}

	/// <summary>
	/// Mirrors Tool_Click for the second dig spot, with its own counter, hit effect and pointer.
	/// </summary>
	public void Tool_Click_2()					//tool is Dig
	{
		counter_1++;
		GameObject.Find ("Hit_03 (1)").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("click (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Vector-Smart-Object-3 (1)").GetComponent<SpriteRenderer> ().enabled = false;

		GameObject.Find ("Diging_Button1").GetComponent<Animator> ().enabled = true;
		StartCoroutine ("Digining_Process_2");
	}

	/// <summary>
	/// Stages for the second spot, chosen by counter_1. Stage 1 frees the button after 3.2 s and
	/// stage 2 after 0.2+1.0+0.2+1.0 = 2.4 s.
	/// </summary>
	IEnumerator Digining_Process_2(){
		if (counter_1 == 1) {
            GameObject.Find ("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Diging_Button1").GetComponent<Button> ().enabled = false;
			yield return new WaitForSeconds (1.0f);
			GameObject.Find ("small_Hole (1)").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (1.0f);
			GameObject.Find ("Diging_Button1").GetComponent<Animator> ().enabled = false;
			yield return new WaitForSeconds (0.2f);
			GameObject.Find ("mud (3)").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (1.0f);
			GameObject.Find ("Diging_Button1").GetComponent<Button> ().enabled = true;
			GameObject.Find ("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource> ().Stop ();
		}
        if (counter_1 == 2)
        {
            GameObject.Find("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("Diging_Button1").GetComponent<Button>().enabled = false;
            GameObject.Find("Diging_Button1").GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(0.2f);
            GameObject.Find("Mediam_Hole (1)").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("Diging_Button1").GetComponent<Animator>().enabled = false;
            yield return new WaitForSeconds(0.2f);
            GameObject.Find("mud (4)").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("Diging_Button1").GetComponent<Button>().enabled = true;
            GameObject.Find("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource>().Stop();
        }
        // After 0.2+1.0+1.0 = 2.2 s the dig button is deactivated and the seed pack slides in. Its
        // Button is enabled only 5 s later, after the 3 s slide has finished.
        if (counter_1 == 3) {
			GameObject.Find ("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Diging_Button1").GetComponent<Button> ().enabled = false;
			GameObject.Find ("Diging_Button1").GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (0.2f);
			GameObject.Find ("Large_Hole (1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("stone1 (1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("stone2 (1)").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (1.0f);
			GameObject.Find ("Diging_Button1").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("mud (5)").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (1.0f);
			Diging_Button1.gameObject.SetActive (false);

			iTween.MoveTo (GameObject.Find ("pack_seeds"), iTween.Hash ("Position", new Vector3 (266, -157, 0), "time", 3.0F, "islocal", true));

			GameObject.Find ("Vector-Smart-Object-3 (2)").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (5.0f);
			GameObject.Find ("pack_seeds").GetComponent<Button> ().enabled = true;

			GameObject.Find ("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource> ().Stop ();
		}
	}

	public void Pack_seeds(){
		GameObject.Find ("Vector-Smart-Object-3 (2)").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Hit_03 (2)").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("click (1)").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("pack_seeds").GetComponent<Animator> ().enabled = true;
		StartCoroutine ("Seeds_Move");
	}

	/// <summary>
	/// Drops the seeds 1 s after the click and slides the pack away, then swaps pack_1 for pack_2.
	/// The second pack's Button stays disabled with its pointer shown and becomes clickable 5 s
	/// after the first click (1+1+1+2).
	/// </summary>
	IEnumerator Seeds_Move(){
		GameObject.Find ("pack_seeds").GetComponent<Button> ().enabled = false;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("coin-dime-dropping-on-wood-table_M1NcOqN_ (1)").GetComponent<AudioSource> ().Play();
		GameObject.Find ("seeds").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("pack_seeds").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("pack_seeds").GetComponent<Button> ().enabled = false;
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("pack_seeds"), iTween.Hash ("Position", new Vector3 (24, -172, 0), "time", 3.0F, "islocal", true));
		yield return new WaitForSeconds (1f);
		pack_1.gameObject.SetActive (false);
		pack_2.gameObject.SetActive (true);
		GameObject.Find ("pack_seeds1").GetComponent<Button> ().enabled = false;
		GameObject.Find ("Vector-Smart-Object-3 (3)").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (2.0f);
		GameObject.Find ("pack_seeds1").GetComponent<Button> ().enabled = true;
	}

	/// <summary>
	/// Click handler for the second seed pack. It also replays the opening sparkle and sound before
	/// starting Seeds_Move2.
	/// </summary>
	public void Pack_seeds2(){
		GameObject.Find ("particle1 (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Hit_03 (3)").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("click (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Vector-Smart-Object-3 (3)").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("pack_seeds1").GetComponent<Animator> ().enabled = true;
		StartCoroutine ("Seeds_Move2");
	}

	/// <summary>
	/// Shows the second seeds after 1 s. Two seconds later it deactivates the pack and slides in
	/// the first watering tool, whose Button is enabled 5 s after the slide starts. The pointer is
	/// looked up by the same name as in the first dig step.
	/// </summary>
	IEnumerator Seeds_Move2(){
		GameObject.Find ("pack_seeds1").GetComponent<Button> ().enabled = false;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("coin-dime-dropping-on-wood-table_M1NcOqN_ (1)").GetComponent<AudioSource> ().Play();
		GameObject.Find ("seeds (1)").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("pack_seeds1").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("pack_seeds1").GetComponent<Button> ().enabled = false;
		yield return new WaitForSeconds (2f);
		// Once inactive, pack_seeds1 can no longer be found by name.
		GameObject.Find ("pack_seeds1").SetActive (false);
		iTween.MoveTo (GameObject.Find ("water-tool 1"), iTween.Hash ("Position", new Vector3 (340, -9, 0), "time", 3.0F, "islocal", true));
		GameObject.Find ("Vector-Smart-Object-3").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (5.0f);
		GameObject.Find("water-tool 1").GetComponent<Button> ().enabled = true;
	}

	/// <summary>
	/// Plays feedback and the pour sound, hides the pointer and starts the shower before
	/// Plant_Animation.
	/// </summary>
	public void Water_Tool_Click(){
		GameObject.Find ("Hit_03 (4)").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("water_pour (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("click (1)").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("Vector-Smart-Object-3").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("shower_particl").GetComponent<ParticleSystem> ().Play ();
		StartCoroutine ("Plant_Animation");
	}

	/// <summary>
	/// Keeps the tool disabled and runs the plant Animator from 2 s to 4 s after the click. It then
	/// stops the shower, the Animator and the pour sound, and activates water_tool_2 for the next
	/// step.
	/// </summary>
	IEnumerator Plant_Animation(){
		GameObject.Find ("water-tool 1").GetComponent<Button> ().enabled = false;
		yield return new WaitForSeconds (2f);
		GameObject.Find ("plant").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("water-tool 1").GetComponent<Button> ().enabled = false;
		yield return new WaitForSeconds (2f);
		GameObject.Find ("shower_particl").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("plant").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("water_pour (1)").GetComponent<AudioSource> ().Stop ();
		iTween.MoveTo (GameObject.Find ("water-tool 1"), iTween.Hash ("Position", new Vector3 (90, -45, 0), "time", 3.0F, "islocal", true));
		water_tool_1.gameObject.SetActive (false);
		water_tool_2.gameObject.SetActive (true);
	}

	/// <summary>
	/// Unlike the first tool's handler, this one hides no pointer and replays the sparkle effect.
	/// </summary>
	public void Water_Tool_Click2(){
		GameObject.Find ("particle1 (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Hit_03 (5)").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("water_pour (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("click (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("shower_particl (1)").GetComponent<ParticleSystem> ().Play ();
		StartCoroutine ("Plant_Animation2");
	}

	/// <summary>
	/// Waters the second plant, then hides the tool 6 s after the click and runs all ten tomato
	/// Animators together for 2 s. It then slides front to local (4.5, -2.3, 0) and shows the last
	/// pointer at 10 s in all.
	/// </summary>
	IEnumerator Plant_Animation2(){
		GameObject.Find ("water-tool 2").GetComponent<Button> ().enabled = false;
		yield return new WaitForSeconds (2f);
		GameObject.Find ("plant (1)").GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds (2f);
		GameObject.Find ("shower_particl (1)").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("water-tool 2").GetComponent<Button> ().enabled = false;
		GameObject.Find ("water_pour (1)").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("plant (1)").GetComponent<Animator> ().enabled = false;
		yield return new WaitForSeconds (2f);
		water_tool_2.gameObject.SetActive (false);

		// Enabling and then disabling each Animator lets it play for about 2 s and leaves it at
		// the pose it reached.
		GameObject.Find ("tomatoo").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("tomatoo (1)").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("tomatoo (2)").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("tomatoo (3)").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("tomatoo (4)").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("tomatoo (5)").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("tomatoo (6)").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("tomatoo (7)").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("tomatoo (8)").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("tomatoo (9)").GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds (2f);
		GameObject.Find ("tomatoo").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("tomatoo (1)").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("tomatoo (2)").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("tomatoo (3)").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("tomatoo (4)").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("tomatoo (5)").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("tomatoo (6)").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("tomatoo (7)").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("tomatoo (8)").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("tomatoo (9)").GetComponent<Animator> ().enabled = false;

		iTween.MoveTo (GameObject.Find ("front"), iTween.Hash ("Position", new Vector3 (4.5f, -2.3f, 0), "time", 3.0F, "islocal", true));
		yield return new WaitForSeconds (2f);
		GameObject.Find ("Vector-Smart-Object-3 (4)").GetComponent<SpriteRenderer> ().enabled = true;
	}

	/// <summary>
	/// A static field keeps its value across the scene change, so the number set here outlives the
	/// load of LoadingScene.
	/// </summary>
	public void Next_Button_Scene2(){
		LoadingScene.SceneNumber = 2;
		Application.LoadLevel ("LoadingScene");
    }
}
