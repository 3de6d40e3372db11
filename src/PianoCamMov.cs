/*
 * Lights batton while it is touched; each release turns the light off and shifts the camera left
 * by MoveDistance.
 */
using UnityEngine;

public class PianoCamMov : MonoBehaviour {

   

    public Camera cam;

	public float MoveDistance;
    public GameObject batton;

   
    void OnTouchUp() {
        batton.GetComponent<Light>().enabled = false;
        
         cam.transform.Translate(Vector3.left * MoveDistance);

    }


    void OnTouchDown() {
        batton.GetComponent<Light>().enabled = true;

    }
	
	
}
