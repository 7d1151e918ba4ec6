/*
 * Runs a two-kite duel scene with health bars and an on-screen joystick. The drag handlers turn a
 * finger position on the joystick image into inputVector. Each Update turns that input, or the
 * keyboard axes when it is zero, into a force on the player kite's rigidbody, tilts both kites,
 * and eases the opponent kite toward "lerpObject". Update also recolours both health bars by fill
 * level, and when a bar empties it disables this script on "backgroudImage" and records the result
 * in GameManager. Start must run before the first Update and the first drag, because it caches the
 * rigidbody and both joystick images.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class kiteFlyingScript : MonoBehaviour,IDragHandler,IPointerUpHandler,IPointerDownHandler {

	/// <summary>
	/// Multiplier on moveVevtor for the force added in move; when both axis checks pass, the force
	/// is added twice in one frame.
	/// </summary>
	public float moveSpeed = 12f;
	/// <summary>
	/// Copied into the kite rigidbody's drag only in Start, so later changes have no effect.
	/// </summary>
	public float dragSpeed = 0.1f;
	/// <summary>
	/// Slerp factor per second; at 60 fps, 10 × 0.0167 ≈ 0.17 of the remaining rotation is covered
	/// each frame.
	/// </summary>
	private float turnSpeed = 10f;
	private Image bgJoystick;
	private Image joyStick;

	/// <summary>
	/// Rebuilt each Update by poolInput, with length at most 1, then read by move.
	/// </summary>
	public Vector3 moveVevtor {
		get;
		set;
	}
	public Vector3 rotateVector {
		get;
		set;
	}
	/// <summary>
	/// Joystick offset in the x/z plane, each part about -0.5..0.5 for presses inside the pad, and
	/// zero after release; zero parts make Horizontal and Vertical fall back to the keyboard.
	/// </summary>
	private Vector3 inputVector;
	/// <summary>
	/// Normalized copy of inputVector used only for the tilt angle; OnPointerUp does not reset it,
	/// so it keeps the last drag direction.
	/// </summary>
	private Vector3 temporaryVector;

	/// <summary>
	/// Indexed by team kite number minus one, so the numbers start at 1 and the list needs that
	/// many entries.
	/// </summary>
	public List<Sprite> kites;
	public float termainlRotationSpeed;
	/// <summary>
	/// Tilt in degrees, set at the end of move and read by the next Update.
	/// </summary>
	private float angle;

	/// <summary>
	/// True while the home and volume buttons are slid out by menuBtn.
	/// </summary>
	bool menuFlag;
	/// <summary>
	/// Set by the volume methods; when the menu opens, 0 re-enables volumeOnBtn and 1 re-enables
	/// volumeOffBtn.
	/// </summary>
	int menuTemp;

	public GameObject signButton;
	public GameObject animatedObject;

	/// <summary>
	/// When false, move's next axis check adds force even outside the range and then sets it back
	/// to true.
	/// </summary>
	[SerializeField]
	private bool flag;
	private bool staticFlag=true;
	Rigidbody myRigidBody;

	public void Awake() {
		// Both lookups run in Awake, so the sprites are set before any Start in the scene.
		GameObject.Find ("kite").GetComponent<SpriteRenderer> ().sprite=kites[GameManager.Instance.teamAKiteNumber-1];
		GameObject.Find ("girlKite").GetComponent<SpriteRenderer> ().sprite=kites[GameManager.Instance.teamBKiteNumber-1];
	}

	void Start () {
		menuFlag=false;
		menuTemp=0;

		// Fixes the camera at a 3:2 aspect whatever the screen shape.
		Camera.main.aspect=1.5f;
		GameObject.Find ("lineRender").GetComponent<LineRenderer> ().sortingOrder=6;
		GameObject.Find ("girlLineRender").GetComponent<LineRenderer> ().sortingOrder=6;

		// Bird & Clouds Movement Using iTween
		iTween.MoveTo (GameObject.Find ("bird1"),iTween.Hash("x",-10f,"time",5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.MoveTo (GameObject.Find ("bird2"),iTween.Hash("x",10f,"time",5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		// The clouds ping-pong at a fixed speed between their start and ±15, while the birds loop
		// on a fixed 5 s time.
		iTween.MoveTo (GameObject.Find ("clouds1"),iTween.Hash("x",-15f,"speed",0.2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("clouds2"),iTween.Hash("x",15f,"speed",0.2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

		// The joystick background is this object's Image, and its first child holds the knob.
		bgJoystick=GetComponent<Image>();
		joyStick=transform.GetChild(0).GetComponent<Image>();

		// Only the player kite is physics-driven; girlKite is moved by a Lerp in Update.
		myRigidBody = GameObject.Find ("kite").GetComponent<Rigidbody> ();
		myRigidBody.maxAngularVelocity = termainlRotationSpeed;
		myRigidBody.drag = dragSpeed;
	}

	/// <summary>
	/// Shrinks energySign back to zero half a second after Update pops it up.
	/// </summary>
	IEnumerator removeSign () {
		yield return new WaitForSeconds (0.5f);

		iTween.ScaleTo (GameObject.Find ("energySign"),iTween.Hash("x",0f,"y",0f,"speed",5000f,"easetype",iTween.EaseType.linear));
	}

	/// <summary>
	/// Each call takes 0.03 off the enemy bar, so a full bar empties after 34 calls, and Update
	/// then ends the round.
	/// </summary>
	void energyBtnFun () {
		GameObject.Find ("enemyHealth").GetComponent<Image> ().fillAmount = GameObject.Find ("enemyHealth").GetComponent<Image> ().fillAmount - 0.03f;
	}

	IEnumerator waitFun () {
		yield return new WaitForSeconds (10f);
		GameObject.Find ("playerHealth").GetComponent<Image> ().fillAmount = GameObject.Find ("playerHealth").GetComponent<Image> ().fillAmount - 0.001f;
		yield return new WaitForSeconds (0.1f);
	}

	void Update () {

		// If both bars reach zero in the same frame, the enemy check runs second, so cuttedKite
		// ends as 1.
		if (GameObject.Find ("playerHealth").GetComponent<Image> ().fillAmount <= 0) {
			GameObject.Find ("backgroudImage").GetComponent<kiteFlyingScript> ().enabled = false;
			GameObject.Find ("lineRender").GetComponent<LineRenderer> ().enabled = false;
			GameManager.Instance.cuttedKite=0;
		} 

		if (GameObject.Find ("enemyHealth").GetComponent<Image> ().fillAmount <= 0) {
			GameObject.Find ("backgroudImage").GetComponent<kiteFlyingScript> ().enabled = false;
			GameObject.Find ("girlLineRender").GetComponent<LineRenderer> ().enabled = false;
			GameManager.Instance.cuttedKite=1;
		}

		// Fill bands are: above 0.7 green, 0.5–0.7 yellow-green, 0.3–0.5 yellow, and below 0.3
		// red; exactly 1, 0.7, 0.5 and 0.3 match no band and keep the previous colour.
		if (GameObject.Find ("playerHealth").GetComponent<Image> ().fillAmount < 1f && GameObject.Find ("playerHealth").GetComponent<Image> ().fillAmount > 0.7f) {
			GameObject.Find ("playerHealth").GetComponent<Image> ().color = new Color (0f, 255f, 0f, 1f);
		}
		if (GameObject.Find ("playerHealth").GetComponent<Image> ().fillAmount < 0.7f && GameObject.Find ("playerHealth").GetComponent<Image> ().fillAmount > 0.5f) {
			GameObject.Find ("playerHealth").GetComponent<Image> ().color = new Color (170f / 255f, 255f, 0f, 1f);
		}
		if (GameObject.Find ("playerHealth").GetComponent<Image> ().fillAmount < 0.5f && GameObject.Find ("playerHealth").GetComponent<Image> ().fillAmount > 0.3f) {
			GameObject.Find ("playerHealth").GetComponent<Image> ().color = new Color (255f, 255f, 0f, 1f);
		}
		if (GameObject.Find ("playerHealth").GetComponent<Image> ().fillAmount < 0.3f && GameObject.Find ("playerHealth").GetComponent<Image> ().fillAmount >= 0) {
			GameObject.Find ("playerHealth").GetComponent<Image> ().color = new Color (255f, 0f, 0f, 1f);
		} 

		if (GameObject.Find ("enemyHealth").GetComponent<Image> ().fillAmount < 1f && GameObject.Find ("enemyHealth").GetComponent<Image> ().fillAmount > 0.7f) {
			GameObject.Find ("enemyHealth").GetComponent<Image> ().color = new Color (0f, 255f, 0f, 1f);
		}
		if (GameObject.Find ("enemyHealth").GetComponent<Image> ().fillAmount < 0.7f && GameObject.Find ("enemyHealth").GetComponent<Image> ().fillAmount > 0.5f) {
			GameObject.Find ("enemyHealth").GetComponent<Image> ().color = new Color (170f / 255f, 255f, 0f, 1f);
		}
		if (GameObject.Find ("enemyHealth").GetComponent<Image> ().fillAmount < 0.5f && GameObject.Find ("enemyHealth").GetComponent<Image> ().fillAmount > 0.3f) {
			GameObject.Find ("enemyHealth").GetComponent<Image> ().color = new Color (255f, 255f, 0f, 1f);
		}
		if (GameObject.Find ("enemyHealth").GetComponent<Image> ().fillAmount < 0.3f && GameObject.Find ("enemyHealth").GetComponent<Image> ().fillAmount >= 0) {
			GameObject.Find ("enemyHealth").GetComponent<Image> ().color = new Color (255f, 0f, 0f, 1f);
		}

		// Every frame the opponent kite is left of lerpObject, this branch restarts the scale
		// tweens and starts another removeSign coroutine.
		if (GameObject.Find ("girlKite").transform.position.x<GameObject.Find ("lerpObject").transform.position.x)
		{
			animatedObject.GetComponent<Animator>().enabled=true;
			signButton.GetComponent<tk2dButton> ().enabled=true;

			int randNum=UnityEngine.Random.Range(0,1);
			if (randNum == 0) {
				randNum=3;
				StartCoroutine(waitFun());
			} 
			iTween.ScaleTo(signButton,iTween.Hash("x",0.8f,"y",0.8f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"islocal",true));

			iTween.ScaleTo (GameObject.Find ("energySign"),iTween.Hash("x",0.37f,"y",1f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
			iTween.ScaleTo(signButton,iTween.Hash("x",0.75f,"y",0.75f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
			StartCoroutine (removeSign());
		} else {
			signButton.GetComponent<tk2dButton> ().enabled=false;
			iTween.ScaleTo(signButton,iTween.Hash("x",0.75f,"y",0.75f,"time",0.5f,"easetype",iTween.EaseType.linear,"islocal",true));
			animatedObject.GetComponent<Animator>().enabled=false;
		}

		// Each string is redrawn every frame from its renderer object's own position to its kite.
		GameObject.Find ("lineRender").GetComponent<LineRenderer> ().SetPosition(0 ,GameObject.Find ("lineRender").transform.position);
		GameObject.Find ("lineRender").GetComponent<LineRenderer> ().SetPosition(1 ,GameObject.Find ("kite").transform.position);

		GameObject.Find ("girlLineRender").GetComponent<LineRenderer> ().SetPosition(0 ,GameObject.Find ("girlLineRender").transform.position);
		GameObject.Find ("girlLineRender").GetComponent<LineRenderer> ().SetPosition(1 ,GameObject.Find ("girlKite").transform.position);

		// Moves 3% of the remaining distance per frame, e.g. 10 units away becomes 9.7 after one
		// frame, so the approach speed depends on frame rate.
		GameObject.Find ("girlKite").transform.position = Vector3.Lerp (GameObject.Find ("girlKite").transform.position,GameObject.Find ("lerpObject").transform.position,0.03f);

		// With no joystick input both kites tween back to upright; otherwise both slerp toward
		// -angle about z.
		if (inputVector.x==0 && inputVector.z==0) {
			iTween.RotateTo(GameObject.Find ("kite"),iTween.Hash("z",0f,"time",0.3f,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find ("girlKite"),iTween.Hash("z",0f,"time",0.3f,"easetype",iTween.EaseType.linear));
		} else {
			
			myRigidBody.transform.rotation = Quaternion.Slerp (myRigidBody.transform.rotation, Quaternion.Euler (0,0, (-1 * angle)), turnSpeed * Time.deltaTime);
			GameObject.Find ("girlKite").transform.rotation = Quaternion.Slerp (GameObject.Find ("girlKite").transform.rotation, Quaternion.Euler (0,0, (-1 * angle)), turnSpeed * Time.deltaTime);
		}

		// poolInput must run before move, which reads moveVevtor.
		moveVevtor = poolInput ();
		move ();
	}

	/// <summary>
	/// Pushes the kite while it is inside x -4.34..4.74 and y 0.7..3.6; on leaving a range it snaps
	/// the kite just inside that edge and clears flag. For example, x = 5.0 is above 1, so x
	/// becomes 4.7305.
	/// </summary>
	void move () {
		if ((myRigidBody.transform.localPosition.x > -4.34 && myRigidBody.transform.localPosition.x < 4.74) || !flag) {
			myRigidBody.AddForce (moveVevtor * moveSpeed);
			flag = true;
		} else {
			if (flag) {
				// Splitting at 1 chooses which edge the kite snaps to.
				if (myRigidBody.transform.localPosition.x > 1) {
					myRigidBody.transform.localPosition = new Vector3 (4.7305f, myRigidBody.transform.localPosition.y,0);
				} if (myRigidBody.transform.localPosition.x < 1) {
					myRigidBody.transform.localPosition = new Vector3 (-4.3305f, myRigidBody.transform.localPosition.y,0);
				}
				myRigidBody.constraints = RigidbodyConstraints.FreezePositionX;
				myRigidBody.constraints = RigidbodyConstraints.None;
				flag = false;
			}
		} 

		if ((myRigidBody.transform.localPosition.y > 0.7 && myRigidBody.transform.localPosition.y < 3.6) || !flag) {
			myRigidBody.AddForce (moveVevtor * moveSpeed);
			flag = true;
		}
		else{
			if(flag){
				if(myRigidBody.transform.localPosition.y > 3.6 ){
					myRigidBody.transform.localPosition = new Vector3(myRigidBody.transform.localPosition.x, 3.595f, 0);
				}if(myRigidBody.transform.localPosition.y < 0.7 ){
					myRigidBody.transform.localPosition = new Vector3(myRigidBody.transform.localPosition.x, 0.705f, 0);
				}
				myRigidBody.constraints = RigidbodyConstraints.FreezePositionY;
				myRigidBody.constraints = RigidbodyConstraints.None;
				flag = false;
			}
		}
		// Computed after the forces, so the tilt lags the input by one frame.
		angle = rotationVector ();

	}


	/// <summary>
	/// Each axis takes the joystick value and reads the keyboard only when that joystick part is
	/// exactly 0; joystick z feeds y. Capping the length keeps diagonals from being faster, e.g.
	/// keyboard (1,1) becomes about (0.707,0.707).
	/// </summary>
	private Vector3 poolInput () {
		Vector3 dir = Vector3.zero;
		dir.x = Horizontal ();
		dir.y = Vertical ();


		if (dir.magnitude > 1) {
			dir.Normalize ();
		}
			
		return dir;
	}

	private float rotationVector () {
		// Atan2(x, z) measures from the up direction, with right positive; e.g. (1,0,0) gives 90,
		// and Update then tilts to -90 about z.
		float angle = Mathf.Atan2(temporaryVector.x,temporaryVector.z) * Mathf.Rad2Deg;
		return angle;
	}

	public virtual void OnDrag(PointerEventData ped) {
		Vector2 pos;
		// Dividing by the pad size gives a fraction, and subtracting 0.5 centres it when the
		// rect's pivot is at its lower-left corner; e.g. a press at 100 on a 200-wide pad gives 0.
		if(RectTransformUtility.ScreenPointToLocalPointInRectangle(bgJoystick.rectTransform,ped.position,ped.pressEventCamera,out pos)) {

			pos.x=(pos.x/bgJoystick.rectTransform.sizeDelta.x);
			pos.y=(pos.y/bgJoystick.rectTransform.sizeDelta.y);

			inputVector=new Vector3(pos.x-0.5f,0,pos.y-0.5f);
			inputVector=(inputVector.magnitude>1.0f)? inputVector.normalized:inputVector;

			// The knob travels a third of the pad size per unit of input.
			joyStick.rectTransform.anchoredPosition=new Vector3(inputVector.x*(bgJoystick.rectTransform.sizeDelta.x/3),inputVector.z*(bgJoystick.rectTransform.sizeDelta.y/3));
			temporaryVector = inputVector;
			temporaryVector.Normalize();
			Debug.Log("Input: "+inputVector);
		}
	}

	/// <summary>
	/// A press is handled as a drag, so a tap takes effect at once.
	/// </summary>
	public virtual void OnPointerDown(PointerEventData ped) {
		OnDrag(ped);
	}

	/// <summary>
	/// Clearing the input makes Update level both kites and hands control back to the keyboard.
	/// </summary>
	public virtual void OnPointerUp(PointerEventData ped) {
		inputVector=Vector3.zero;
		joyStick.rectTransform.anchoredPosition=Vector3.zero;
	}

	public float Horizontal() {
		if(inputVector.x !=0)
			return inputVector.x;
		else
			return Input.GetAxis("Horizontal");
	}

	public float Vertical() {
		if(inputVector.z !=0)
			return inputVector.z;
		else
			return Input.GetAxis("Vertical");
	}


	/// <summary>
	/// Disables menuBtn for 0.5 s so it can't be pressed again while the tweens run. Opening
	/// enables the slid buttons only after the slide ends; closing slides homeBtn and volumeOnBtn
	/// back and disables all three.
	/// </summary>
	IEnumerator menuBtn () {
		GameObject.Find ("menuBtnSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("menuBtn").GetComponent<tk2dButton> ().enabled = false;

		if (!menuFlag) {
		iTween.MoveTo (GameObject.Find ("homeBtn"),iTween.Hash("x",3.12f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"islocal",true));
		iTween.MoveTo (GameObject.Find ("volumeOnBtn"),iTween.Hash("x",3.68f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"islocal",true));

			menuFlag=true;
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("homeBtn").GetComponent<tk2dButton> ().enabled = true;
			if (menuTemp==0) {
				GameObject.Find ("volumeOnBtn").GetComponent<tk2dButton> ().enabled = true;	
			} 
			if (menuTemp==1) {
				GameObject.Find ("volumeOffBtn").GetComponent<tk2dButton> ().enabled = true;	
			}

		} else {
			iTween.MoveTo (GameObject.Find ("homeBtn"),iTween.Hash("x",4.26f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"islocal",true));
			iTween.MoveTo (GameObject.Find ("volumeOnBtn"),iTween.Hash("x",4.26f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"islocal",true));
			GameObject.Find ("volumeOnBtn").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("volumeOffBtn").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("homeBtn").GetComponent<tk2dButton> ().enabled = false;
			menuFlag=false;
		}

		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("menuBtn").GetComponent<tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// Unmutes all audio and leaves volumeOffBtn as the clickable button while volumeOnBtn's sprite
	/// is shown.
	/// </summary>
	void volumeOnBtn () {
		GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
		menuTemp = 1;
		AudioListener.volume = 1;
		GameObject.Find ("volumeOnBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("volumeOffBtn").GetComponent<tk2dButton> ().enabled = true;

		GameObject.Find ("volumeOnBtn").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("volumeOffBtn").GetComponent<SpriteRenderer> ().enabled = false;
	}

	/// <summary>
	/// Mutes all audio and leaves volumeOnBtn as the clickable button while volumeOffBtn's sprite
	/// is shown.
	/// </summary>
	void volumeOffBtn () {
		GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
		menuTemp = 0;
		AudioListener.volume = 0;
		GameObject.Find ("volumeOnBtn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("volumeOffBtn").GetComponent<tk2dButton> ().enabled = false;

		GameObject.Find ("volumeOnBtn").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("volumeOffBtn").GetComponent<SpriteRenderer> ().enabled = true;
	}

	/// <summary>
	/// Disables homeBtn, then lets the click sound play for 0.3 s before replacing the scene with
	/// levelSelectionScene.
	/// </summary>
	IEnumerator homeBtn () {
		GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("homeBtn").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.3f);
		Application.LoadLevel ("levelSelectionScene");
	}
}
