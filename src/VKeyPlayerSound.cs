/*
 * Mirrors the V key onto the player object: pressing greys it, lowers it by MoveDistance and plays
 * its sound, and releasing whitens it, raises it back and stops the sound. The touch handlers make
 * the same color and sound changes but never move it.
 */
using UnityEngine;

public class VKeyPlayerSound : MonoBehaviour {


    public AudioSource Kick;

    public GameObject player;


    public float MoveDistance = 0.5f;

    void Start() {
        // Replaces any AudioSource set in the inspector with the one on player.
        Kick = player.GetComponent<AudioSource>();

    }
    void Update() {

        if(Input.GetKeyDown(KeyCode.V)) {
            player.GetComponent<MeshRenderer> ().material.color = Color.gray;
            player.transform.Translate(Vector3.down * MoveDistance);
            Kick.Play();
        }

        if(Input.GetKeyUp(KeyCode.V)) {
            player.GetComponent<MeshRenderer> ().material.color = Color.white;
            player.transform.Translate(Vector3.up * MoveDistance);
            Kick.Stop();
        }

    }


    void OnTouchDown() {
        player.GetComponent<MeshRenderer>().material.color = Color.gray;
        Kick.Play();
    }


    void OnTouchUp() {
        player.GetComponent<MeshRenderer>().material.color = Color.white;
        Kick.Stop();
    }

    void OnTouchExit() {
        player.GetComponent<MeshRenderer>().material.color = Color.white;
        Kick.Stop();
    }

    void OnTouchStay() {
        player.GetComponent<MeshRenderer>().material.color = Color.gray;
    }
}
