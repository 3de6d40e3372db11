/*
 * Plays back what micrRec recorded. Pressing U or touching greys player and plays the
 * goAudioSource of the micrRec on the object named MicroStart. Releasing or leaving only restores
 * white and leaves playback running.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class micrPlay : MonoBehaviour {

    public GameObject player;
    


    public GameObject MicroStart;

    void Start() {

        
        // Replaces any inspector value with a lookup by name; if no object has that name,
        // MicroStart becomes null.
        MicroStart =  GameObject.Find("MicroStart");


    }

    void Update() {
        if (Input.GetKeyDown(KeyCode.U)) {
            player.GetComponent<MeshRenderer>().material.color = Color.gray;

            MicroStart.GetComponent<micrRec>().goAudioSource.Play();
        }
        if (Input.GetKeyUp(KeyCode.U))
        {
            player.GetComponent<MeshRenderer>().material.color = Color.white;
            

        }


    }


    void OnTouchDown() {
        player.GetComponent<MeshRenderer>().material.color = Color.gray;
        MicroStart.GetComponent<micrRec>().goAudioSource.Play();
      

    }


    void OnTouchUp() {

        player.GetComponent<MeshRenderer>().material.color = Color.white;
      
    }


    void OnTouchStay() {
        player.GetComponent<MeshRenderer>().material.color = Color.gray;

    }

    void OnTouchExit() {
        player.GetComponent<MeshRenderer>().material.color = Color.white;
        

    }
}
