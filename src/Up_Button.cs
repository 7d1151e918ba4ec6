/*
 * Empty MonoBehaviour; its Start and Update do nothing.
 */
using UnityEngine;

public class Up_Button : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }
}
