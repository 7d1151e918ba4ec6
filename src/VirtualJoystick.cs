/*
 * Turns pointer drags on a UI image into a joystick direction and keeps the kite strings drawn.
 * OnPointerDown and OnDrag map the pointer to InputVector and a normalized copy in
 * temporaryVector, and move the knob image to match. OnPointerUp recentres the knob, zeroes
 * InputVector and resets the constraints of the first active kite. Horizontal and Vertical hand
 * out the joystick axes, falling back to the keyboard or gamepad axes at zero, and rotationVector
 * gives the drag heading in degrees. Each frame, Update points one line renderer at the first
 * active Boy kite and another at Girl_Kite.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class VirtualJoystick : MonoBehaviour, IDragHandler, IPointerUpHandler, IPointerDownHandler {

	/// <summary>
	/// The joystick's background image, taken from this object in Start, whose size scales every
	/// input.
	/// </summary>
	private Image bgImag;
	/// <summary>
	/// The knob image, taken from this object's first child, so the knob must be child 0.
	/// </summary>
	private Image JoyStickImag;
	/// <summary>
	/// Current stick deflection, with x as horizontal and z as vertical, kept within length 1; y
	/// stays 0.
	/// </summary>
	private Vector3 InputVector;
	/// <summary>
	/// Unit-length copy of the last drag direction; OnPointerUp leaves it alone, so it keeps the
	/// last heading after release.
	/// </summary>
	public Vector3 temporaryVector;
	/// <summary>
	/// Checked in index order by OnPointerUp and Update, where the first active entry picks the
	/// kite; reaching index k needs at least k+1 elements.
	/// </summary>
	public GameObject[] Kites;
	// Use this for initialization
	void Start() {
		// Forces the main camera to a 3:2 aspect, whatever the screen shape.
		Camera.main.aspect = 1.5f;
		// Runs wait one second after start, by method name.
		Invoke ("wait", 1f);
		// Sorting order 500 draws both string renderers above lower-ordered renderers.
		GameObject.Find ("line Rendere_Boy").GetComponent<LineRenderer>().sortingOrder = 500;
		GameObject.Find ("line Rendere_Girl").GetComponent<LineRenderer>().sortingOrder = 500;
		bgImag = GetComponent<Image>();
		JoyStickImag = transform.GetChild(0).GetComponent<Image>();
	}
	/// <summary>
	/// Slides the two characters and two spool objects to fixed y heights over one second at
	/// constant speed; only y is given, so x and z stay put.
	/// </summary>
	void wait(){
		iTween.MoveTo(GameObject.Find("Girl_Character"),iTween.Hash("y",-14.24f, "easetype", iTween.EaseType.linear, "time",1f));
		iTween.MoveTo(GameObject.Find("Boy_Character"),iTween.Hash("y",-17.24f, "easetype", iTween.EaseType.linear, "time",1f));
		iTween.MoveTo(GameObject.Find("Normal_Charki"),iTween.Hash("y",-14.24f, "easetype", iTween.EaseType.linear, "time",1f));
		iTween.MoveTo(GameObject.Find("Special_Charki"),iTween.Hash("y",-17.24f, "easetype", iTween.EaseType.linear, "time",1f));
	}
    public virtual void OnDrag(PointerEventData Ped){
		Vector2 pos; 
		// Skips the update when the pointer cannot be mapped into the background's plane;
		// InputVector then keeps its last value.
		if (RectTransformUtility.ScreenPointToLocalPointInRectangle (bgImag.rectTransform, Ped.position, Ped.pressEventCamera, out pos)) {
			// Divides by the image size, giving a fraction of its width and height for the +1 and
			// -1 offsets to shift into -1 to 1.
			pos.x /= bgImag.rectTransform.sizeDelta.x;
			pos.y /= bgImag.rectTransform.sizeDelta.y;
			// Worked example with a 200-wide image: a local x of -100 gives -0.5*2+1 = 0, so the
			// stick is centred horizontally.
			InputVector = new Vector3 (pos.x * 2 + 1f, 0, pos.y * 2 - 1);
			// Caps the length at 1, so diagonal drags such as (1,0,1) become about (0.71,0,0.71).
			InputVector = (InputVector.magnitude > 1) ? InputVector.normalized : InputVector;
			// At full deflection the knob moves a third of the background's size from centre.
			JoyStickImag.rectTransform.anchoredPosition = new Vector3 (InputVector.x * (bgImag.rectTransform.sizeDelta.x / 3), InputVector.z * (bgImag.rectTransform.sizeDelta.y / 3));
			temporaryVector = InputVector;
			// Normalize on a zero vector leaves it zero, so a centred press yields a heading of 0
			// degrees.
			temporaryVector.Normalize ();
		}
	}
	public virtual void OnPointerDown(PointerEventData Ped){
		// A press counts as a drag, so the stick responds as soon as it is touched.
		OnDrag(Ped);
	}
	public virtual void OnPointerUp(PointerEventData Ped){
		// Zeroing InputVector makes Horizontal and Vertical fall back to Input.GetAxis until the
		// next drag.
		InputVector = Vector3.zero;
		JoyStickImag.rectTransform.anchoredPosition = Vector3.zero;
		// Only the first active kite in Kites order is touched, matched to its object by name.
		if (Kites [0].activeInHierarchy) {
			// The three assignments replace one another, so the kite ends with constraints set to
			// None.
			GameObject.Find("Boy_Kite").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX;
			GameObject.Find("Boy_Kite").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
			GameObject.Find("Boy_Kite").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		}else if(Kites[1].activeInHierarchy){
			GameObject.Find("Boy_Kite1").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX;
			GameObject.Find("Boy_Kite1").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
			GameObject.Find("Boy_Kite1").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		}else if(Kites[2].activeInHierarchy){
			GameObject.Find("Boy_Kite2").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX;
			GameObject.Find("Boy_Kite2").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
			GameObject.Find("Boy_Kite2").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		}else if(Kites[3].activeInHierarchy){
			GameObject.Find("Boy_Kite3").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX;
			GameObject.Find("Boy_Kite3").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
			GameObject.Find("Boy_Kite3").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		}else if(Kites[4].activeInHierarchy){
			GameObject.Find("Boy_Kite4").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX;
			GameObject.Find("Boy_Kite4").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
			GameObject.Find("Boy_Kite4").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		}else if(Kites[5].activeInHierarchy){
			GameObject.Find("Boy_Kite5").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX;
			GameObject.Find("Boy_Kite5").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
			GameObject.Find("Boy_Kite5").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		}else if(Kites[6].activeInHierarchy){
			GameObject.Find("Boy_Kite6").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX;
			GameObject.Find("Boy_Kite6").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
			GameObject.Find("Boy_Kite6").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		}else if(Kites[7].activeInHierarchy){
			GameObject.Find("Boy_Kite7").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX;
			GameObject.Find("Boy_Kite7").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
			GameObject.Find("Boy_Kite7").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		}else if(Kites[8].activeInHierarchy){
			GameObject.Find("Boy_Kite8").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX;
			GameObject.Find("Boy_Kite8").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
			GameObject.Find("Boy_Kite8").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		}else if(Kites[9].activeInHierarchy){
			GameObject.Find("Boy_Kite9").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX;
			GameObject.Find("Boy_Kite9").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
			GameObject.Find("Boy_Kite9").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		}



	}
	/// <summary>
	/// Returns the stick's x in -1 to 1 while it is off-centre; an x of exactly 0 falls through to
	/// the Horizontal input axis.
	/// </summary>
	public float Horizontal(){
		if (InputVector.x != 0) {
			return InputVector.x;
		}else{
			return Input.GetAxis ("Horizontal");
		}
	}
	/// <summary>
	/// Same rule as Horizontal, for the stick's z and the Vertical axis.
	/// </summary>
	public float Vertical(){
		if (InputVector.z != 0) {
			return InputVector.z;
		}else{
			return Input.GetAxis("Vertical");
		}
	}
	/// <summary>
	/// Looks up every object by name each frame, so each one must exist with this exact name or
	/// Update throws.
	/// </summary>
	void Update(){
		if (Kites [0].activeInHierarchy) {
			// Point 0 is the renderer's own world position and point 1 the kite's local position,
			// so the string runs from the renderer to the kite.
			GameObject.Find ("line Rendere_Boy").GetComponent<LineRenderer> ().SetPosition (0, GameObject.Find ("line Rendere_Boy").transform.position);
			GameObject.Find ("line Rendere_Boy").GetComponent<LineRenderer> ().SetPosition (1, GameObject.Find ("Boy_Kite").transform.localPosition);
		} else if (Kites [1].activeInHierarchy) {
			GameObject.Find ("line Rendere_Boy").GetComponent<LineRenderer> ().SetPosition (0, GameObject.Find ("line Rendere_Boy").transform.position);
			GameObject.Find ("line Rendere_Boy").GetComponent<LineRenderer> ().SetPosition (1, GameObject.Find ("Boy_Kite1").transform.localPosition);
		} else if (Kites [2].activeInHierarchy) {
			GameObject.Find ("line Rendere_Boy").GetComponent<LineRenderer> ().SetPosition (0, GameObject.Find ("line Rendere_Boy").transform.position);
			GameObject.Find ("line Rendere_Boy").GetComponent<LineRenderer> ().SetPosition (1, GameObject.Find ("Boy_Kite2").transform.localPosition);
		} else if (Kites [3].activeInHierarchy) {
			GameObject.Find ("line Rendere_Boy").GetComponent<LineRenderer> ().SetPosition (0, GameObject.Find ("line Rendere_Boy").transform.position);
			GameObject.Find ("line Rendere_Boy").GetComponent<LineRenderer> ().SetPosition (1, GameObject.Find ("Boy_Kite3").transform.localPosition);
		} else if (Kites [4].activeInHierarchy) {
			GameObject.Find ("line Rendere_Boy").GetComponent<LineRenderer> ().SetPosition (0, GameObject.Find ("line Rendere_Boy").transform.position);
			GameObject.Find ("line Rendere_Boy").GetComponent<LineRenderer> ().SetPosition (1, GameObject.Find ("Boy_Kite4").transform.localPosition);
		} else if (Kites [5].activeInHierarchy) {
			GameObject.Find ("line Rendere_Boy").GetComponent<LineRenderer> ().SetPosition (0, GameObject.Find ("line Rendere_Boy").transform.position);
			GameObject.Find ("line Rendere_Boy").GetComponent<LineRenderer> ().SetPosition (1, GameObject.Find ("Boy_Kite5").transform.localPosition);
		} else if (Kites [6].activeInHierarchy) {
			GameObject.Find ("line Rendere_Boy").GetComponent<LineRenderer> ().SetPosition (0, GameObject.Find ("line Rendere_Boy").transform.position);
			GameObject.Find ("line Rendere_Boy").GetComponent<LineRenderer> ().SetPosition (1, GameObject.Find ("Boy_Kite6").transform.localPosition);
		} else if (Kites [7].activeInHierarchy) {
			GameObject.Find ("line Rendere_Boy").GetComponent<LineRenderer> ().SetPosition (0, GameObject.Find ("line Rendere_Boy").transform.position);
			GameObject.Find ("line Rendere_Boy").GetComponent<LineRenderer> ().SetPosition (1, GameObject.Find ("Boy_Kite7").transform.localPosition);
		} else if (Kites [8].activeInHierarchy) {
			GameObject.Find ("line Rendere_Boy").GetComponent<LineRenderer> ().SetPosition (0, GameObject.Find ("line Rendere_Boy").transform.position);
			GameObject.Find ("line Rendere_Boy").GetComponent<LineRenderer> ().SetPosition (1, GameObject.Find ("Boy_Kite8").transform.localPosition);
		} else if (Kites [9].activeInHierarchy) {
			GameObject.Find ("line Rendere_Boy").GetComponent<LineRenderer> ().SetPosition (0, GameObject.Find ("line Rendere_Boy").transform.position);
			GameObject.Find ("line Rendere_Boy").GetComponent<LineRenderer> ().SetPosition (1, GameObject.Find ("Boy_Kite9").transform.localPosition);
		}

		// The girl's string always follows Girl_Kite, whichever Boy kite is active.
		GameObject.Find ("line Rendere_Girl").GetComponent<LineRenderer> ().SetPosition(0, GameObject.Find ("line Rendere_Girl").transform.position);
		GameObject.Find ("line Rendere_Girl").GetComponent<LineRenderer> ().SetPosition (1, GameObject.Find ("Girl_Kite").transform.localPosition);
	}
	/// <summary>
	/// Gives the heading of the last drag in degrees, measured from the vertical axis towards
	/// horizontal.
	/// </summary>
	public float rotationVector()
	{		
		// Atan2(x, z) rather than (z, x): straight up (0,0,1) gives 0, right (1,0,0) gives 90 and
		// left gives -90.
		float angle =Mathf.Atan2 (temporaryVector.x, temporaryVector.z) * Mathf.Rad2Deg;
		return angle;
	}
}
