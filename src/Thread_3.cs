/*
 * Snaps a third thread into the basket at "thread1point3", like Thread_1. It counts against the
 * shared Thread_1.thread_plus, whose limit of four covers all threads. A click calls
 * StartShowPopUop(2) unless a pop-up is already flagged as shown.
 */
using UnityEngine;

public class Thread_3 : MonoBehaviour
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
          
            thread.transform.position = GameObject.Find("thread1point3").transform.position;
            thread.transform.parent = basket.transform;
            // Removing Drag_Game3 stops the thread from being dragged out of the basket.
            Destroy(thread.GetComponent<Drag_Game3>());
            Thread_1.thread_plus++;
        }
    }


    public void OnMouseDown()
    {

        if (!PopUPHandler.Instance._IsShowPopUp)
        {
            PopUPHandler.Instance.StartShowPopUop(2);
            PopUPHandler.Instance._IsShowPopUp = true;
        }
    }


}
