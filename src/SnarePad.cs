/*
 * Pressing Y or a touch-down tints player red, switches on its Light and plays player's
 * AudioSource; key-up, touch-up and touch exit revert to gray and switch the light off. No Stop
 * call exists here, so each hit plays out, and player needs a MeshRenderer and a Light.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class SnarePad : MonoBehaviour
{

    public AudioSource Snare;
    public GameObject player;

    // Use this for initialization
    void Start()
    {
        // The AudioSource comes from player, not from this object, and replaces any Inspector
        // value.
        Snare = player.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {


        if (Input.GetKeyDown(KeyCode.Y))
        {
            player.GetComponent<MeshRenderer>().material.color = Color.red;
            player.GetComponent<Light>().enabled = true;
            Snare.Play();
        }

        if (Input.GetKeyUp(KeyCode.Y))
        {
            player.GetComponent<MeshRenderer>().material.color = Color.gray;
            player.GetComponent<Light>().enabled = false;
        }

    }

    void OnTouchDown()
    {
        player.GetComponent<MeshRenderer>().material.color = Color.red;    //color drumme
        player.GetComponent<Light>().enabled = true;
        Snare.Play();
    }

    void OnTouchUp()
    {
        player.GetComponent<MeshRenderer>().material.color = Color.gray;
        player.GetComponent<Light>().enabled = false;
    }

    void OnTouchStay()
    {
        player.GetComponent<MeshRenderer>().material.color = Color.red;
    }

    void OnTouchExit()
    {
        player.GetComponent<MeshRenderer>().material.color = Color.gray;
        player.GetComponent<Light>().enabled = false;
    }
}
