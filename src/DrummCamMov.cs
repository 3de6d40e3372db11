/*
 * Touch-down lights batton; touch-up darkens it and moves cam by left times -30, that is 30 units
 * along its local right.
 */
using UnityEngine;

public class DrummCamMov : MonoBehaviour
{
    public Camera cam;
    public float MoveDistance = -30.0f;
    public GameObject batton;

    void OnTouchUp()
    {
        batton.GetComponent<Light>().enabled = false;
        cam.transform.Translate(Vector3.left * MoveDistance);
    }

    void OnTouchDown()
    {
        batton.GetComponent<Light>().enabled = true;
    }
}
