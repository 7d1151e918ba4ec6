/*
 * Snaps a fourth thread into the basket at "thread1point4", sharing Thread_1.thread_plus and its
 * limit of four with the other threads. A click calls StartShowPopUop(2) unless a pop-up is
 * already flagged as shown.
 */
using UnityEngine;

public class Thread_4 : MonoBehaviour
{
    
    public GameObject thread;
    public GameObject basket;

    // Start is called before the first frame update
    void Start()
    {
        
    }

   

    public void OnTriggerEnter(Collider col)
    {
        if (Thread_1.thread_plus < 4 && col.gameObject.tag == "basket")
        {
            thread.transform.position = GameObject.Find("thread1point4").transform.position;
            Destroy(thread.GetComponent<Drag_Game3>());
            // As a child of the basket, the thread moves with it afterwards.
            thread.transform.parent = basket.transform;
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
