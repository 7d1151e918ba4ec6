/*
 * Runs a shopping-bag scene: the basket slides to local x -4 on start, and when the object named
 * "shoppingbag" enters this trigger, the basket glow is turned off, the bag is moved into place,
 * then it pulses and its tk2dButton is enabled. ShoppingBagClick then spins the bag, slides it and
 * the mask away, hides the mask and brings in the scanner.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class InvoiceSceneScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        iTween.MoveTo(GameObject.Find("basket"), iTween.Hash("x",-4f,"easetype", iTween.EaseType.linear, "time",1f,"islocal",true));

    }

    // Update is called once per frame
    void Update()
    {
        
    }





  IEnumerator OnTriggerEnter(Collider other)
    {
            if (other.gameObject.name == "shoppingbag")
            {

              ralsanix.elnerex.hit(GameObject.Find("colider"));
              ralsanix.elnerex.click();
                GameObject.Find("basket-glow").GetComponent<Animator>().enabled=false;
                GameObject.Find("basket-glow").GetComponent<SpriteRenderer>().enabled=false;

                // These Destroy calls remove the "colider" BoxCollider and the bag's Drag_Game3
                // component.
                Destroy(GameObject.Find("colider").GetComponent<BoxCollider>()); 
                Destroy(GameObject.Find("shoppingbag").GetComponent<Drag_Game3>());

                iTween.MoveTo(other.gameObject,iTween.Hash("x",2f,"y",-0.2f,"easetype",iTween.EaseType.linear,"time",1f,"islocal",true));
                // This one-second wait matches the move's duration, so the pulse starts only after
                // the bag arrives.
                yield return new WaitForSeconds(1f);




                iTween.ScaleTo(other.gameObject,iTween.Hash("x",1.1f,"y",1.1f,"easetype",iTween.EaseType.linear,"time",0.5f,"looptype",iTween.LoopType.pingPong,"islocal",true));
                GameObject.Find("shoppingbag").GetComponent<tk2dButton>().enabled=true;
              
            }
    }



    IEnumerator ShoppingBagClick()
    {
      ralsanix.elnerex.hit(GameObject.Find("shoppingbag"));
      ralsanix.elnerex.click();
      // Stopping iTween ends the endless pingPong scale loop before the rotation starts.
      iTween.Stop(GameObject.Find("shoppingbag"));
      iTween.RotateTo(GameObject.Find("shoppingbag"),iTween.Hash("z",100f,"easetype",iTween.EaseType.linear,"time",0.5f,"islocal",true));
       yield return new WaitForSeconds(0.5f);
      iTween.MoveTo(GameObject.Find("shoppingbag"),iTween.Hash("x",13f,"easetype",iTween.EaseType.linear,"time",3f,"islocal",true));
      iTween.MoveTo(GameObject.Find("mask"),iTween.Hash("x",3.4f,"easetype",iTween.EaseType.linear,"time",1f,"islocal",true));
      // This two-second wait outlasts the one-second mask move before the mask is deactivated,
      // while the bag's three-second move is still running.
      yield return new WaitForSeconds(2f);
      GameObject.Find("mask").SetActive(false);
      iTween.MoveTo(GameObject.Find("scanner"),iTween.Hash("x",1f,"easetype",iTween.EaseType.linear,"time",1f,"islocal",true));


    }




}
