/*
 * Flies the player's kite from a virtual joystick and runs one round of a two-kite duel whose only
 * health state is the `fillAmount` of two UI Images found by name. Each frame, `Update` eases the
 * kite's rotation toward the last joystick angle, checks both bars for a loss or a win, reads and
 * clamps joystick input, and pushes the `Rigidbody` while keeping it inside a box. It then starts
 * health drains while the opponent kite is left of a marker. `hold_btn` refills the player and
 * drains the opponent. Static fields outlive scene reloads and count finished rounds across them.
 */
using UnityEngine;
using System.Collections;

public class KiteMotor : MonoBehaviour {

	public VirtualJoystick Joystick;
	/// <summary>
	/// Created in `Start`, so `Start` must run before any `Update`, since every physics call
	/// dereferences it.
	/// </summary>
	private Rigidbody thisrigidbody;
	public float MoveSpeed=5f;
	public float drag=0.5f;
	public float TerminalRotationSpeed=25f;
	/// <summary>
	/// Target Z rotation in degrees, negated in `Update`; refreshed at the end of `Move`, so
	/// `Update` always steers toward the previous frame's joystick angle.
	/// </summary>
	private float angle=1f;
	/// <summary>
	/// Slerp rate per second; see the worked step above the rotation line in `Update`.
	/// </summary>
	private float tuenspeed=1f;
	/// <summary>
	/// Overwritten by `poolinput` on every frame, so a value set from outside lasts only until the
	/// next `Update`.
	/// </summary>
	public Vector3 MoveVector { get; set; }



	public GameObject losse;
	public GameObject win;
	/// <summary>
	/// Chooses the drain per tick in `waitFun` (0 → 0.001, 1 → 0.01, 2 → 0.02, 3 → 0.03). It is
	/// advanced after every round end, win or loss, and wraps 3 → 0, so it cycles 0, 1, 2.
	/// </summary>
	public static int healthplus;
	public GameObject[] kites;
	/// <summary>
	/// While true, `Health_Function` keeps starting drains; `Start` sets it true and `hold_btn`
	/// sets it false for the rest of the scene.
	/// </summary>
	public static bool healthbar=false;
	public UnityEngine.UI.Button holdbtn1;

	/// <summary>
	/// Counts losses across scene reloads; `startscene1` counts wins. `istrue` and `istrue1` latch
	/// them so each loaded scene records at most one loss and one win.
	/// </summary>
	public static int startscene;
	public static int startscene1;
	public static bool istrue;
	public static bool istrue1;
	/// <summary>
	/// Set on the second or third win; `lastScene.home_btn` reads it to advance its unlock counter.
	/// </summary>
	public static bool _level = false;



    void Start()
    {
		// Reloading the scene reruns `Start`, which reopens both latches for the new round.
		_level = false;
		istrue = true;
		istrue1 = true;
		// Stays disabled until the first `waitFun` finishes its 1.5 s delay.
		holdbtn1.interactable = false;


		// `GameObject.Find` returns null when no object has this name, so the chained call would
		// throw.
		GameObject.Find ("tk2dCamera").GetComponent<tk2dCamera> ().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
		Camera.main.aspect= 1.5f;
		healthbar = true;
		thisrigidbody=gameObject.AddComponent<Rigidbody>();
		thisrigidbody.useGravity=false;
		thisrigidbody.maxAngularVelocity=TerminalRotationSpeed;
		thisrigidbody.drag=drag;
    }


	void Update () 
	{



        // With t = `tuenspeed` × `deltaTime`, a 0.02 s frame gives t = 0.02, so each frame closes
        // 2% of the remaining angle. The turn eases out and never quite arrives.
        thisrigidbody.transform.rotation = Quaternion.Slerp(thisrigidbody.transform.rotation, Quaternion.Euler(0, 0, -1*angle), tuenspeed*Time.deltaTime);
		// Neither check returns early, so movement and health drains carry on after a round ends.
		youlose ();
		youwin ();
	
		MoveVector = poolinput ();
		Move ();
		Health_Function ();
	}

	/// <summary>
	/// Each call waits 1.5 s, enables the hold button, then subtracts one tick chosen by
	/// `healthplus`; values outside 0–3 subtract nothing. `Health_Function` starts one of these per
	/// frame while the opponent leads, so they overlap. For example, 60 frames behind with
	/// `healthplus` 1 starts 60 coroutines, which together remove 0.6 about 1.5 s later.
	/// </summary>
	IEnumerator waitFun()
	{
	
		yield return new WaitForSeconds (1.5f);
		holdbtn1.interactable = true;
		if (healthplus == 0) {
			
		// Reads then writes the same Image, found twice by name.
		GameObject.Find ("health").GetComponent<UnityEngine.UI.Image> ().fillAmount = GameObject.Find ("health").GetComponent<UnityEngine.UI.Image> ().fillAmount - 0.001f;
			yield return new WaitForSeconds (0.1f);
			StartCoroutine (holdbtn());

		} else if (healthplus == 1) {
		
			
			GameObject.Find ("health").GetComponent<UnityEngine.UI.Image> ().fillAmount = GameObject.Find ("health").GetComponent<UnityEngine.UI.Image> ().fillAmount - 0.01f;
			yield return new WaitForSeconds (0.1f);
			StartCoroutine (holdbtn());
		} else if (healthplus == 2) {
			
		
			GameObject.Find ("health").GetComponent<UnityEngine.UI.Image> ().fillAmount = GameObject.Find ("health").GetComponent<UnityEngine.UI.Image> ().fillAmount - 0.02f;
			yield return new WaitForSeconds (0.1f);
			StartCoroutine (holdbtn());

		} else if (healthplus == 3) {
			
			
			GameObject.Find ("health").GetComponent<UnityEngine.UI.Image> ().fillAmount = GameObject.Find ("health").GetComponent<UnityEngine.UI.Image> ().fillAmount - 0.03f;
			yield return new WaitForSeconds (0.1f);
			StartCoroutine (holdbtn());

		}


	}
	IEnumerator holdbtn(){
		yield return new WaitForSeconds (0.5f);
	}
	/// <summary>
	/// Keeps local x inside (-8.4, 8.4) and y inside [0, 10.6). A kite outside is snapped just
	/// inside (±8.38, 10.5 or 0.01) with z reset to 0. Each axis check adds its own force, so
	/// inside both ranges the push doubles: `MoveVector` (1,0) with `MoveSpeed` 5 gives two forces
	/// of 5, i.e. 10. At exactly x = ±8.4, or y = 10.6, no branch matches and that check adds no
	/// force.
	/// </summary>
	void Move () 
	{



		if (thisrigidbody.transform.localPosition.x< 8.4f && thisrigidbody.transform.localPosition.x> -8.4f) {

			thisrigidbody.AddForce (MoveVector * MoveSpeed);
		}
		else
		{
			if (thisrigidbody.transform.localPosition.x> 8.4f )
			{ 

				thisrigidbody.transform.localPosition=new Vector3(8.38f,thisrigidbody.transform.localPosition.y,0f);
				thisrigidbody.AddForce (MoveVector * MoveSpeed);

			}
			else if (thisrigidbody.transform.localPosition.x< -8.4f)
			{ 
				thisrigidbody.transform.localPosition=new Vector3(-8.38f,thisrigidbody.transform.localPosition.y,0f);
				thisrigidbody.AddForce (MoveVector * MoveSpeed);
			}


	
			thisrigidbody.constraints=RigidbodyConstraints.FreezePositionX;
			thisrigidbody.constraints=RigidbodyConstraints.None;
		}
			




		if(thisrigidbody.transform.localPosition.y< 10.6f && thisrigidbody.transform.localPosition.y >= 0f) 
		{

			thisrigidbody.AddForce (MoveVector * MoveSpeed);
		}
		else
		{
			if (thisrigidbody.transform.localPosition.y > 10.6f )
			{ 
				thisrigidbody.transform.localPosition=new Vector3(thisrigidbody.transform.localPosition.x,10.5f,0f);
				thisrigidbody.AddForce (MoveVector * MoveSpeed);
			}
			else if (thisrigidbody.transform.localPosition.y < 0f)
			{ 
			
				thisrigidbody.transform.localPosition=new Vector3(thisrigidbody.transform.localPosition.x,0.01f,0f);
				thisrigidbody.AddForce (MoveVector * MoveSpeed);
			}
		
			thisrigidbody.constraints=RigidbodyConstraints.FreezePositionY;
			thisrigidbody.constraints=RigidbodyConstraints.None;
		}
		
		// Read last, so the new angle takes effect on the next frame's rotation step.
		angle = Joystick.rotationVector ();

	}
	

	/// <summary>
	/// Joystick axes become x and y, and z stays 0. Only vectors longer than 1 are normalized:
	/// (1,1) with length 1.414 becomes (0.707, 0.707), while (0.5,0.5) stays as it is, so diagonals
	/// are not faster than straight moves.
	/// </summary>
	Vector3 poolinput()
	{
		Vector3 MoveVector=Vector3.zero;
		MoveVector.x= Joystick.Horizontal ();
		MoveVector.y=Joystick.Vertical();
		if (MoveVector.magnitude >1f) 
		{
			MoveVector.Normalize ();
		}
		return MoveVector;
	}

	/// <summary>
	/// Uses the first active entry of `kites`, checked from index 0 up to 9, and compares
	/// `Girl_Kite`'s world x against the marker paired with that index. If no earlier entry is
	/// active, `kites` needs at least ten elements or the indexing throws. A match vibrates the
	/// device and, while `healthbar` holds, starts one `waitFun` per frame.
	/// </summary>
	void Health_Function(){

		if (kites [0].activeInHierarchy) {
			if(GameObject.Find("Girl_Kite").transform.position.x <GameObject.Find("lerpobject").transform.position.x)
			{

			
				// The int overload of Random.Range excludes the upper bound, so roll is always 0 and
				// the branch below always runs.
				int roll = Random.Range (0, 1);

			
				Handheld.Vibrate ();
				if (roll == 0) {
					roll = 3;
				if (healthbar) {
					StartCoroutine (waitFun());
				}

				}

			}

		} else if (kites [1].activeInHierarchy) {
			if(GameObject.Find("Girl_Kite").transform.position.x <GameObject.Find("lerpobject1").transform.position.x)
			{
				
				Handheld.Vibrate ();
				int roll = Random.Range (0, 1);
				if (roll == 0) {
					roll = 3;
					if (healthbar) {
						StartCoroutine (waitFun());
					}
				}

			}

		} else if (kites [2].activeInHierarchy) {
			if(GameObject.Find("Girl_Kite").transform.position.x <GameObject.Find("lerpobject2").transform.position.x)
			{

				Handheld.Vibrate ();
				int roll = Random.Range (0, 1);
				if (roll == 0) {
					roll = 3;
					if (healthbar) {
						StartCoroutine (waitFun());
					}
				}

			}

		} else if (kites [3].activeInHierarchy) {
			if(GameObject.Find("Girl_Kite").transform.position.x <GameObject.Find("lerpobject3").transform.position.x) {

				Handheld.Vibrate ();
				int roll = Random.Range (0, 1);
				if (roll == 0) {
					roll = 3;
					if (healthbar) {
						StartCoroutine (waitFun());
					}
				}

			}
		} else if (kites [4].activeInHierarchy) {
			if(GameObject.Find("Girl_Kite").transform.position.x <GameObject.Find("lerpobject4").transform.position.x) {

				Handheld.Vibrate ();
				int roll = Random.Range (0, 1);
				if (roll == 0) {
					roll = 3;
					if (healthbar) {
						StartCoroutine (waitFun());
					}
				}
			}
		}else if (kites [5].activeInHierarchy) {
			if(GameObject.Find("Girl_Kite").transform.position.x <GameObject.Find("lerpobject5").transform.position.x) {

				Handheld.Vibrate ();
				int roll = Random.Range (0, 1);
				if (roll == 0) {
					roll = 3;
					if (healthbar) {
						StartCoroutine (waitFun());
					}

				} 
			}
		}else if (kites [6].activeInHierarchy) {
			if(GameObject.Find("Girl_Kite").transform.position.x <GameObject.Find("lerpobject6").transform.position.x) {

				Handheld.Vibrate ();
				int roll = Random.Range (0, 1);
				if (roll == 0) {
					roll = 3;
					if (healthbar) {
						StartCoroutine (waitFun());
					}

				} 
			}
		}else if (kites [7].activeInHierarchy) {
			if(GameObject.Find("Girl_Kite").transform.position.x <GameObject.Find("lerpobject7").transform.position.x) {

				Handheld.Vibrate ();
				int roll = Random.Range (0, 1);
				if (roll == 0) {
					roll = 3;
					if (healthbar) {
						StartCoroutine (waitFun());
					}
				} 
			}
		}else if (kites [8].activeInHierarchy) {
			if(GameObject.Find("Girl_Kite").transform.position.x <GameObject.Find("lerpobject8").transform.position.x) {
	

				Handheld.Vibrate ();
				int roll = Random.Range (0, 1);
				if (roll == 0) {
					roll = 3;
					if (healthbar) {
						StartCoroutine (waitFun());
					}
				} 
			}
		}else if (kites [9].activeInHierarchy) {
			if(GameObject.Find("Girl_Kite").transform.position.x <GameObject.Find("lerpobject9").transform.position.x) {

				Handheld.Vibrate ();
				int roll = Random.Range (0, 1);
				if (roll == 0) {
					roll = 3;
					if (healthbar) {
						StartCoroutine (waitFun());
					}
				}
			}

		

	}
}
	
	/// <summary>
	/// Each press adds 0.011 in total to the player bar and takes 0.01 from `ComputerHealth`.
	/// Setting `healthbar` false stops new drains until the next `Start`, but drains already
	/// started still land.
	/// </summary>
	public void hold_btn(){
		GameObject.Find ("health").GetComponent<UnityEngine.UI.Image> ().fillAmount = GameObject.Find ("health").GetComponent<UnityEngine.UI.Image> ().fillAmount + 0.001f;
		healthbar=false;
			if (healthbar == false) {
			
				GameObject.Find ("health").GetComponent<UnityEngine.UI.Image> ().fillAmount = GameObject.Find ("health").GetComponent<UnityEngine.UI.Image> ().fillAmount + 0.01f;
				GameObject.Find ("ComputerHealth").GetComponent<UnityEngine.UI.Image> ().fillAmount = GameObject.Find ("ComputerHealth").GetComponent<UnityEngine.UI.Image> ().fillAmount - 0.01f;
			
			}
	}

	/// <summary>
	/// Runs every frame while the player's bar is empty. istrue lets startscene, the counters and
	/// healthplus rise only once per round.
	/// </summary>
	public void youlose(){
		// Checked every frame, so while the bar is empty a new `MoveTo` is started on each frame.
		if (GameObject.Find ("health").GetComponent<UnityEngine.UI.Image> ().fillAmount <= 0) {
			if (kites [0].activeInHierarchy) {
				// Moves the boy kite paired with the first active `kites` entry to (0.27, 0.65)
				// over 2 s.
				iTween.MoveTo (GameObject.Find ("Boy_Kite"), iTween.Hash ("x", 0.27f, "y", 0.65f, "easetype", iTween.EaseType.linear, "time", 2f));
			} else if (kites [1].activeInHierarchy) {
				iTween.MoveTo (GameObject.Find ("Boy_Kite1"), iTween.Hash ("x", 0.27f, "y", 0.65f, "easetype", iTween.EaseType.linear, "time", 2f));
			} else if (kites [2].activeInHierarchy) {
				iTween.MoveTo (GameObject.Find ("Boy_Kite2"), iTween.Hash ("x", 0.27f, "y", 0.65f, "easetype", iTween.EaseType.linear, "time", 2f));
			} else if (kites [3].activeInHierarchy) {
				iTween.MoveTo (GameObject.Find ("Boy_Kite3"), iTween.Hash ("x", 0.27f, "y", 0.65f, "easetype", iTween.EaseType.linear, "time", 2f));
			} else if (kites [4].activeInHierarchy) {
				iTween.MoveTo (GameObject.Find ("Boy_Kite4"), iTween.Hash ("x", 0.27f, "y", 0.65f, "easetype", iTween.EaseType.linear, "time", 2f));
			} else if (kites [5].activeInHierarchy) {
				iTween.MoveTo (GameObject.Find ("Boy_Kite5"), iTween.Hash ("x", 0.27f, "y", 0.65f, "easetype", iTween.EaseType.linear, "time", 2f));
			
			} else if (kites [6].activeInHierarchy) {
				iTween.MoveTo (GameObject.Find ("Boy_Kite6"), iTween.Hash ("x", 0.27f, "y", 0.65f, "easetype", iTween.EaseType.linear, "time", 2f));
			} else if (kites [7].activeInHierarchy) {
				iTween.MoveTo (GameObject.Find ("Boy_Kite7"), iTween.Hash ("x", 0.27f, "y", 0.65f, "easetype", iTween.EaseType.linear, "time", 2f));
			} else if (kites [8].activeInHierarchy) {
				iTween.MoveTo (GameObject.Find ("Boy_Kite8"), iTween.Hash ("x", 0.27f, "y", 0.65f, "easetype", iTween.EaseType.linear, "time", 2f));
			} else if (kites [9].activeInHierarchy) {
				iTween.MoveTo (GameObject.Find ("Boy_Kite9"), iTween.Hash ("x", 0.27f, "y", 0.65f, "easetype", iTween.EaseType.linear, "time", 2f));
			
			}

			GameObject.Find ("line Rendere_Boy").GetComponent<LineRenderer> ().enabled = false;
			if (istrue) {
				startscene++;
				istrue = false;
			Debug.Log (startscene);
			// Loss 1 reloads the scene for another round. Loss 2 shows the `losse` panel. Loss 3
			// shows it too and resets the count, so the fourth loss is treated as 1 again.
			if (startscene == 1) {
				GameManager.Instance.scene_counter++;
				GameManager.Instance.dress_counter++;
				UnityEngine.SceneManagement.SceneManager.LoadScene ("Compitition_Scene");
			} else if (startscene == 2) {
				
				GameManager.Instance.scene_counter++;
				GameManager.Instance.dress_counter++;
				
			
				losse.SetActive (true);
			} else if (startscene == 3) {
				GameManager.Instance.scene_counter++;
				GameManager.Instance.dress_counter++;
				startscene=0;
				losse.SetActive (true);
			}
			healthplus++;
			if (healthplus == 3) {
				healthplus = 0;
			}
			}
		}
	}
		/// <summary>
		/// Mirrors `youlose` for `ComputerHealth`. It also disables `Girl_KiteMove` so that
		/// component stops driving the opponent while the tween moves it.
		/// </summary>
		public void youwin(){
		if (GameObject.Find ("ComputerHealth").GetComponent<UnityEngine.UI.Image> ().fillAmount <= 0) {
			GameObject.Find ("Girl_Kite").GetComponent <Girl_KiteMove>().enabled = false;
			
			iTween.MoveTo (GameObject.Find ("Girl_Kite"), iTween.Hash ("x", 0.27f, "y", 0.65f, "easetype", iTween.EaseType.linear, "time", 2f));

			GameObject.Find ("line Rendere_Girl").GetComponent<LineRenderer> ().enabled = false;

			if (istrue1) {
				startscene1++;
				istrue1 = false;
			if (startscene1 == 1) {
				GameManager.Instance.scene_counter++;
				GameManager.Instance.dress_counter++;
				UnityEngine.SceneManagement.SceneManager.LoadScene("Compitition_Scene");
			} else if (startscene1 == 2) {
				
				GameManager.Instance.scene_counter++;
				GameManager.Instance.dress_counter++;
				
				
				win.SetActive (true);
				_level = true;
			} else if (startscene1 == 3) {
				GameManager.Instance.scene_counter++;
				GameManager.Instance.dress_counter++;
				// Resets the loss count together with the win count.
				startscene=0;
				startscene1 = 0;
				_level = true;
				win.SetActive (true);

			}


			healthplus++;
			if (healthplus == 3) {
				healthplus = 0;
			}
			}

		}
	
	}
} 
