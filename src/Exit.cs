using UnityEngine;

public class Exit : MonoBehaviour
{
   public GameObject bat;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Quitting happens on release, after the light is switched off.
    /// </summary>
    void OnTouchUp()
    {
        bat.GetComponent<Light>().enabled = false; 
        Debug.Log("Gasim se!");
        // Application.Quit has no effect inside the Unity editor, so the log line is the only sign
        // there.
        Application.Quit();
    }

    void OnTouchDown()
    {
        bat.GetComponent<Light>().enabled = true; //upali se svetlo
    }
}
