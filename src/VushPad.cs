/*
 * Pressing E or a touch-down makes player yellow, lights its Light and plays player's AudioSource;
 * key-up, touch-up and touch exit darken the light and return to gray. Sound is never stopped
 * here, so it runs to its end, and player needs both a MeshRenderer and a Light.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class VushPad : MonoBehaviour
{

    public AudioSource Vush;
    public GameObject player;

    // Use this for initialization
    void Start()
    {
        // Player's AudioSource wins over both the Inspector value and the one RequireComponent
        // adds here.
        Vush = player.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // color drumme

        if (Input.GetKeyDown(KeyCode.E))
        {
            player.GetComponent<MeshRenderer>().material.color = Color.yellow;
            player.GetComponent<Light>().enabled = true;
            Vush.Play();
        }

        if (Input.GetKeyUp(KeyCode.E))
        {
            player.GetComponent<Light>().enabled = false;
            player.GetComponent<MeshRenderer>().material.color = Color.gray;
        }

    }

    void OnTouchDown()
    {
        player.GetComponent<MeshRenderer>().material.color = Color.yellow;
        player.GetComponent<Light>().enabled = true;
        Vush.Play();
    }

    void OnTouchUp()
    {
        player.GetComponent<Light>().enabled = false;
        player.GetComponent<MeshRenderer>().material.color = Color.gray;
    }

    void OnTouchStay()
    {
        player.GetComponent<MeshRenderer>().material.color = Color.yellow;
    }

    void OnTouchExit()
    {
        player.GetComponent<Light>().enabled = false;
        player.GetComponent<MeshRenderer>().material.color = Color.gray;
    }
}
