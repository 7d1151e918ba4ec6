/*
 * Runs the bathing steps of a grooming scene, with one script on several tools; each trigger
 * branch checks this object's own name ("soap", "shampoo", "shower", "brush") to pick its
 * behaviour. Dragging soap or shampoo over tagged patches reveals them, and hitting 30 bubbles or
 * 55 shampoo patches pulses the shower button. The shower then rinses those patches away, and the
 * brush scrubs four parts that the shower later fades out. The tools coordinate only through the
 * shared static counters and by finding scene objects by name, and the last rinse brings in the
 * next button that leaves for the loading scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace brilarix
{
    public class Scene2 : MonoBehaviour {

        /// <summary>
        /// Set in the Inspector rather than found by name, because GameObject.Find only returns
        /// active objects and these are switched with SetActive; shower_btn can reactivate the
        /// shower only through this field.
        /// </summary>
        public GameObject scrubobj, shower, brush,shampoobj;

        /// <summary>
        /// Per-instance counter used only on the shower: it counts rinsed bubbles up to 30, is
        /// reset to 0, then counts rinsed shampoo patches up to 55.
        /// </summary>
        int count;

        /// <summary>
        /// These counters are static, so every Scene2 instance (brush, soap, shampoo, shower)
        /// shares them. Start resets partindex and scrubcount but not rinsecount; rinsecount is
        /// reset only after the shower rinses off all 55 shampoo patches.
        /// </summary>
        static int partindex = 0, scrubcount = 0, rinsecount = 0;

        /// <summary>
        /// Patches this instance has revealed; the list length is the progress check, so each patch
        /// must be added once.
        /// </summary>
        List<GameObject> listofbuble = new List<GameObject>();

        List<GameObject> listofshampo = new List<GameObject>();

        /// <summary>
        /// Indexed by partindex with values 1 to 4, so it needs at least five entries; entry 0 is
        /// never read here.
        /// </summary>
        public List<GameObject> listofscrumb = new List<GameObject>();

        // Use this for initialization
        void Start () {

            // Forces a 3:2 width-to-height ratio whatever the screen shape.
            Camera.main.aspect = 1.5f;
            count = 0;
            // Statics keep their values across scene reloads, so they are cleared here.
            partindex = 0;
            scrubcount = 0;
        }
	
        // Update is called once per frame
        void Update () {
			
        }

        /// <summary>
        /// Each call moves scrub progress one step; the fourth call ends the brush stage and resets
        /// the shared count to 0.
        /// </summary>
        public void scrubcolor()
        {
            scrubcount++;
            Debug.Log("scrubcount=" + scrubcount);
            if (scrubcount == 4)
            {
                scrubcount = 0;
                // Removing the drag component stops the brush from being moved, so it cannot
                // trigger the scrub parts again after being hidden.
                Destroy(GameObject.Find("brush").GetComponent<Drag_Game3>());
                GameObject.Find("brush").transform.localPosition = new Vector2(4.38f, -2.62f);
                GameObject.Find("brush").GetComponent<SpriteRenderer>().enabled = false;
	            GameObject.Find("brush2").GetComponent<Image>().enabled = false;
	            GameObject.Find("brushsound").GetComponent<AudioSource>().enabled = false;
	            GameObject.Find("brushpart").GetComponent<ParticleSystem>().Stop();
                iTween.Stop(GameObject.Find("brush"));
                // Pulses the shower button between scale 1 and 1.2 every second until shower_btn
                // stops it.
                iTween.ScaleTo(GameObject.Find("showerbtn"), iTween.Hash("x", 1.2f, "y", 1.2f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "time", 1f));
                GameObject.Find("showerbtn").GetComponent<Button>().enabled = true;
            }
        }

        public void shower_btn()
        {
            // Stopping the tween leaves the button at an in-between scale, so it is set back to 1
            // explicitly.
            iTween.Stop(GameObject.Find("showerbtn"));
            GameObject.Find("showerbtn").transform.localScale = new Vector3(1f,1f,1f);
            GameObject.Find("showerbtn").GetComponent<Button>().enabled = false;
	        // Uses the field, not Find, because the shower deactivates itself after each rinse.
	        shower.SetActive(true);
        }

        public void mask_fun()
        {
            GameObject.Find("maskbtn").GetComponent<Animator>().enabled = true;
            iTween.Stop(GameObject.Find("maskimg2"));
            StartCoroutine(wait_mask());
        }

        IEnumerator wait_mask()
        {
            // The 3.1 s wait gives the mask button's Animator time to play before the brush
            // appears.
            yield return new WaitForSeconds(3.1f);

            brush.SetActive(true);
            GameObject.Find("makepart").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("brushpart").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;

            // Shows the hand hint for 5 s, then hides it.
            yield return new WaitForSeconds(5f);

            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;

        }

        /// <summary>
        /// Unity runs this trigger as a coroutine, so the waits inside delay only this call, not
        /// other trigger events.
        /// </summary>
        IEnumerator OnTriggerEnter(Collider other)
        {
            if (transform.gameObject.transform.name == "shampoo" && other.gameObject.transform.tag == "shampo")
            {
                // Disabling the patch's collider makes sure a patch is counted once even if the
                // shampoo passes over it again.
                other.gameObject.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("shampopart").GetComponent<ParticleSystem>().Play();
                listofshampo.Add(other.gameObject);
                GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
                Debug.Log(listofshampo.Count);

                other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
                // On the 55th patch the shampoo is locked in place and the shower button starts
                // pulsing.
                if (listofshampo.Count == 55)
                {
                    Destroy(gameObject.GetComponent<Drag_Game3>());
                    GameObject.Find("shampopart").GetComponent<ParticleSystem>().Stop();
                    iTween.ScaleTo(GameObject.Find("showerbtn"), iTween.Hash("x", 1.2f, "y", 1.2f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "time", 1f));
                    GameObject.Find("showerbtn").GetComponent<Button>().enabled = true;
                    gameObject.transform.localPosition = new Vector2(-2.53f, -2.26f);
                    GameObject.Find("shamposound").GetComponent<AudioSource>().enabled = false;

                    // Colliders come back on so the shower's trigger can detect and rinse these
                    // patches.
                    for (int i = 0; i < listofshampo.Count; i++)
                    {
                        listofshampo[i].GetComponent<BoxCollider>().enabled = true;
                    }
                }
            }
            


            if (transform.gameObject.transform.name == "soap" && other.gameObject.transform.tag == "bubbles")
            {
                other.gameObject.GetComponent<BoxCollider>().enabled = false;
                listofbuble.Add(other.gameObject);
                Debug.Log(listofbuble.Count);

                other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
                // Same pattern as the shampoo stage, finishing at 30 bubbles.
                if (listofbuble.Count == 30)
                {
                    Destroy(gameObject.GetComponent<Drag_Game3>());
                    GameObject.Find("soapart").GetComponent<ParticleSystem>().Stop();
                    gameObject.transform.localPosition = new Vector2(-1.95f, -2.41f);
                    GameObject.Find("soap").GetComponent<SpriteRenderer>().enabled = false;
                    gameObject.GetComponent<Animator>().enabled = false;
                    GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
		            GameObject.Find("soapsound").GetComponent<AudioSource>().enabled = false;
		            GameObject.Find("bubblesound").GetComponent<AudioSource>().enabled = false;
                    iTween.ScaleTo(GameObject.Find("showerbtn"), iTween.Hash("x", 1.2f, "y", 1.2f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "time", 1f));
                    GameObject.Find("showerbtn").GetComponent<Button>().enabled = true;
                    for(int i=0;i< listofbuble.Count; i++)
                    {
                        listofbuble[i].GetComponent<BoxCollider>().enabled = true;
                    }
                }
            }

            // Shower handles three rinse targets by tag: bubbles, scrub parts and shampoo patches.
            if (transform.gameObject.transform.name == "shower") {

		        if (other.gameObject.transform.tag == "bubbles")
		        {
			        for(int i=0;i< listofbuble.Count; i++)
			        {
				        if (listofbuble[i].name == other.gameObject.name)
				        {
					        Destroy(listofbuble[i]);
				        }
			        }
			        GameObject.Find("dust").GetComponent<SpriteRenderer>().enabled = false;
			        Destroy(other.gameObject);
			        // Example: the 30th bubble rinsed makes count 30, which hides the shower,
			        // shows the scrub object and starts the mask hint; count then goes to 0 for
			        // the shampoo stage.
			        count++;
			        if (count == 30) {
				        gameObject.GetComponent<BoxCollider> ().center = new Vector2 (1.91206f, 1.612705f);                
				        gameObject.GetComponent<BoxCollider> ().size = new Vector2 (1.725998f, 1.594611f);
				        gameObject.transform.localPosition = new Vector2 (-4.35f, -3.02f);
				        // Finds the shower while it is still active; once this runs, only the
				        // shower field can reach it.
				        GameObject.Find ("shower").SetActive (false);
				        scrubobj.SetActive (true);
                        iTween.MoveTo(GameObject.Find("maskbtn"), iTween.Hash("x", -277f, "y", -183f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 2f));
                        iTween.ScaleTo(GameObject.Find("maskimg2"), iTween.Hash("x", 1.2f, "y", 1.2f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "time", 0.8f));
                        count = 0;
			        }
		        }
		        else if (other.gameObject.transform.tag == "scrub")
                {
			        other.gameObject.GetComponent<BoxCollider>().enabled = false;
			        iTween.FadeTo(other.gameObject, iTween.Hash("alpha", 0, "time", 2f, "easetype", "easeInOutQuad"));
			        // rinsecount is static and not reset in Start, so it only returns to 0 after
			        // the shampoo rinse completes.
			        rinsecount++;
			        Debug.Log("rinsecount=" + rinsecount);
			        // On the fourth scrub part rinsed, waits 3 s for the fades to finish, then
			        // brings in the shampoo and hides the shower.
			        if (rinsecount == 4) {

				        yield return new WaitForSeconds(3f);
                        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("shampoo").GetComponent<BoxCollider>().enabled = true;
                        iTween.MoveTo(GameObject.Find("shampoo"), iTween.Hash("x", -2.92f, "y", -2.26f,"islocal", true, "easetype", iTween.EaseType.linear, "time", 2f));
                        iTween.ScaleTo(GameObject.Find("shampoo"), iTween.Hash("x", 1.2f, "y", 1.2f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 0.8f));
				        shampoobj.SetActive (true);
				        iTween.FadeTo(GameObject.Find ("hairband"), iTween.Hash( "alpha", 0, "time", 1f, "easetype", "easeInOutQuad"));
				        gameObject.GetComponent<BoxCollider> ().center = new Vector2 (1.91206f, 1.612705f);
				        gameObject.GetComponent<BoxCollider> ().size = new Vector2 (1.725998f, 1.594611f);
				        gameObject.transform.localPosition = new Vector2 (-4.35f, -3.02f);
				        shower.SetActive (false);

			        }
			        // Hides pimple1 through pimple3 on every scrub hit, not only the last one.
			        for (int i = 1; i < 4; i++) {
				        GameObject.Find ("pimple" + i).GetComponent<SpriteRenderer> ().enabled = false;
			        }
		        }
		        else if (other.gameObject.transform.tag == "shampo")
                {
			        other.gameObject.GetComponent<BoxCollider>().enabled = false;
			        for(int i=0;i< listofshampo.Count; i++)
			        {
				        if (listofshampo[i].name == other.gameObject.name)
				        {
					        Destroy(listofshampo[i]);
				        }
			        }
			        Destroy(other.gameObject);
                    count++;
                    Debug.Log("Shampoo=" + count);
                    // Final rinse: resets the per-instance and all static counters so the stages
                    // can start from zero, then slides the next button in.
                    if (count == 55) {
				        gameObject.transform.localPosition = new Vector2 (-4.35f, -3.02f);
				        gameObject.GetComponent<BoxCollider>().center = new Vector2(1.91206f, 1.612705f);
				        gameObject.GetComponent<BoxCollider>().size = new Vector2(1.725998f, 1.594611f);
				        GameObject.Find("shower").SetActive(false);
				        count=0;
				        partindex=0;
				        scrubcount=0;
				        rinsecount=0;
                        // Moves with a bounce ease to local position (379, 241) over 1 s.
                        iTween.MoveTo(GameObject.Find("nxtbtn"), iTween.Hash("x", 379f, "y", 241f, "islocal", true, "time", 1f, "easetype",iTween.EaseType.easeInBounce));
                        scrubobj.SetActive(true);

			        }
		        }

	        }

        

            // Starts the scrub animation on the part the brush touches; OnTriggerExit stops it, so
            // a part animates only while the brush is over it.
            if (transform.gameObject.transform.name == "brush" && other.gameObject.transform.tag == "scrub")
            { 
                // Names other than part1 to part4 fall through without changing partindex.
                switch (other.gameObject.name)
                {
                    case "part1":
                        partindex = 1;
                        listofscrumb[partindex].GetComponent<Animator>().enabled = true;
                        break;
                    case "part2":
                        partindex = 2;
                        listofscrumb[partindex].GetComponent<Animator>().enabled = true;
                        break;
                    case "part3":
                        partindex = 3;
                        listofscrumb[partindex].GetComponent<Animator>().enabled = true;
                        break;
                    case "part4":
                        partindex = 4;
                        listofscrumb[partindex].GetComponent<Animator>().enabled = true;
                        break;
                }

            }

            yield return new WaitForSeconds(1f);
        }

        /// <summary>
        /// Mirror of the brush branch in OnTriggerEnter, disabling the same Animator index for each
        /// part name.
        /// </summary>
        private void OnTriggerExit(Collider other)
        {
            if (transform.gameObject.transform.name == "brush" && other.gameObject.transform.tag == "scrub")
            {
                Debug.Log("trigger exit");
                switch (other.gameObject.name)
                {
                    case "part1":
                        partindex = 1;
                        listofscrumb[partindex].GetComponent<Animator>().enabled = false;
                        break;
                    case "part2":
                        partindex = 2;
                        listofscrumb[partindex].GetComponent<Animator>().enabled = false;
                        break;
                    case "part3":
                        partindex = 3;
                        listofscrumb[partindex].GetComponent<Animator>().enabled = false;
                        break;
                    case "part4":
                        partindex = 4;
                        listofscrumb[partindex].GetComponent<Animator>().enabled = false;
                        break;
                }
            }
        }

        public void nextbtn()
        {
        
            GameObject.Find("btnpart").GetComponent<ParticleSystem>().Play();
	        GameObject.Find("clickbtn").GetComponent<AudioSource>().Play();
            // The 1 s delay lets the click particles and sound play before the scene changes.
            StartCoroutine(wait_next(1f));
        }

        IEnumerator wait_next(float WaitTime)
        {
            yield return new WaitForSeconds(WaitTime);
            // Stored in a static before loading, so the value is still set after the current scene
            // is unloaded.
            LoadingScene.SceneNumber=7;
            Application.LoadLevel("LoadingScene");
        }
    }
}
