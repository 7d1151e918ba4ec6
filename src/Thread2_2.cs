/*
 * Snaps a second thread into the basket the way Thread_1 does, using the "thread1point2" spot. It
 * raises Thread_1.thread_plus, so all four threads share one limit of four. Clicking it calls
 * StartShowPopUop(2) on PopUPHandler.
 */
using UnityEngine;

public class Thread2_2 : MonoBehaviour
{
   
    public GameObject thread;
    public GameObject basket;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void OnTriggerEnter(Collider col)
    {

        if (Thread_1.thread_plus < 4 && col.gameObject.tag == "basket")
        {
          
            thread.transform.position = GameObject.Find("thread1point2").transform.position;
            // Parenting to the basket makes the thread follow it from now on. Removing Drag_Game3
            // stops it being dragged out.
            thread.transform.parent = basket.transform;
            Destroy(thread.GetComponent<Drag_Game3>());
            Thread_1.thread_plus++;
        }
    }


    public void OnMouseDown()
    {

        if (!PopUPHandler.Instance._IsShowPopUp)
        {
            PopUPHandler.Instance.StartShowPopUop(2);
            // Setting the flag keeps further clicks from starting the pop-up again until it is
            // cleared.
            PopUPHandler.Instance._IsShowPopUp = true;
        }
    }


}
