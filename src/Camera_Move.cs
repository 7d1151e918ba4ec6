/*
 * Makes the camera follow one kite holder on x and y within the serialized bounds. Start picks the
 * first active entry of kites, checking indices 0 to 9, and finds the scene object whose name
 * matches that index. LateUpdate then clamps that target's position into the box and keeps the
 * camera's own z.
 */
using UnityEngine;

public class Camera_Move : MonoBehaviour {

	[SerializeField]
	float xMin,xMax,yMin,yMax;
	
	Transform tsrget;

	public GameObject[] kites;
	
	// Use this for initialization
	void Start () {
	
		// The order sets priority: if several kites are active, the lowest index wins. kites needs
		// an entry for every index checked up to the first active one.
		if(kites[0].activeInHierarchy)
		{
			tsrget = GameObject.Find("Boy_Kite").transform;
		}

		else if(kites[1].activeInHierarchy)
		{
			tsrget = GameObject.Find("Boy_Kite1").transform;
		}

		else if(kites[2].activeInHierarchy)
		{
			tsrget = GameObject.Find("Boy_Kite2").transform;
		}

		else if(kites[3].activeInHierarchy)
		{
			tsrget = GameObject.Find("Boy_Kite3").transform;
		}

		else if(kites[4].activeInHierarchy)
		{
			tsrget = GameObject.Find("Boy_Kite4").transform;
		}

		else if(kites[5].activeInHierarchy)
		{
			tsrget = GameObject.Find("Boy_Kite5").transform;
		}

		else if(kites[6].activeInHierarchy)
		{
			tsrget = GameObject.Find("Boy_Kite6").transform;
		}

		else if(kites[7].activeInHierarchy)
		{
			tsrget = GameObject.Find("Boy_Kite7").transform;
		}

		else if(kites[8].activeInHierarchy)
		{
			tsrget = GameObject.Find("Boy_Kite8").transform;
		}

		else if(kites[9].activeInHierarchy)
		{
			tsrget = GameObject.Find("Boy_Kite9").transform;
		}
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// LateUpdate runs after all Update calls in the frame. With xMax 5, a target at x 7 puts
		// the camera at x 5.
		transform.position = new Vector3 (Mathf.Clamp (tsrget.position.x, xMin, xMax), Mathf.Clamp (tsrget.position.y, yMin, yMax), transform.position.z);
	}
}
