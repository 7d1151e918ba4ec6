/*
 * Snaps a dragged thread into the basket. On touching a "basket" trigger while fewer than four
 * threads are in, the thread moves to "thread1point", loses Drag_Game3, becomes a child of the
 * basket and raises the count.
 */
using UnityEngine;

public class Thread_1 : MonoBehaviour
{

    public GameObject thread;


    /// <summary>
    /// Placed-thread count, shared with Thread2_2, Thread_3 and Thread_4 and reset in Start.
    /// </summary>
    public static int thread_plus;
   public GameObject basket;
    

    // Start is called before the first frame update
    void Start()
    {

        thread_plus = 0;
    }

    public void OnTriggerEnter(Collider col)
    {
        if (thread_plus <4 && col.gameObject.tag == "basket")
        {

           thread.transform.position = GameObject.Find("thread1point").transform.position;
            Destroy(thread.GetComponent<Drag_Game3>());
            thread.transform.parent = basket.transform;
            thread_plus++;

            Debug.Log(thread_plus);


        }


    }



    public void OnMouseDown()
    {

        // Only asks for pop-up 2 when none is showing, then marks one as shown.
        if (!PopUPHandler.Instance._IsShowPopUp)
        {
            PopUPHandler.Instance.StartShowPopUop(2);
            PopUPHandler.Instance._IsShowPopUp = true;
        }
    }






}
