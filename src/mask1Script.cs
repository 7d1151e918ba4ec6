using UnityEngine;

/// <summary>
/// This class is used to first disable make of colliders and after entering to them 
/// then mask should be disabled
/// </summary>

public class mask1Script : MonoBehaviour
{

    int count;
    /// <summary>
    /// Each "msk1" mask counts once because its collider is switched off on first touch.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {

      if(col.gameObject.tag == "msk1")
        {
            col.gameObject.GetComponent<SpriteMask>().enabled = false;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            count++;
            // After 149 masks the brush slides out to x 7 and the count restarts for the next
            // colour.
            if(count == 149)
            {
                iTween.MoveTo(GameObject.Find("brush"), iTween.Hash("x", 7f, "easetype", iTween.EaseType.linear, "time", 1.0f));
                count = 0;
                    }
        }
    }
}
