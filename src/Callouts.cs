/*
 * Shortly after start, slides the scene object named "Callouts" to local y 1 over 2.5 seconds,
 * then to local y 4.5 over another 2.5 seconds.
 */
using Boomlagoon.JSON;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections;

public class Callouts : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(startaction());
    }
    void Update()
    {
    }

    IEnumerator startaction()
    {
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(GameObject.Find("Callouts"),iTween.Hash("y",1f,"time",2.5f,"easetype",iTween.EaseType.linear,"islocal", true ));
        // Waiting the tween's full duration makes the second move start only after the first
        // finishes.
        yield return new WaitForSeconds(2.5f);
        iTween.MoveTo(GameObject.Find("Callouts"), iTween.Hash("y", 4.5f, "time", 2.5f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
}
