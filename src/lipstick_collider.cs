/*
 * Shows a lipstick dot when the object named lipstick_col enters a trigger tagged lipstick_dots,
 * using the makeup_scene_5.lipo sprite.
 */
using UnityEngine;
using torvatro;
public class lipstick_collider : MonoBehaviour {


	void OnTriggerEnter (Collider col) {

		if (transform.name == "lipstick_col" && col.gameObject.transform.tag == "lipstick_dots") {

			torvatro.Config.play_sound ("lipstick_s", 1);
		
			Debug.Log ("colliding");
			col.gameObject.GetComponent<SpriteRenderer> ().sprite = makeup_scene_5.lipo;
			col.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
		}

	
	}
}
