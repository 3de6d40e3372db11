/*
 * Mirrors the G key onto the player object: pressing greys it, lowers it by MoveDistance and plays
 * its sound, and releasing turns it black, raises it and stops the sound. The touch handlers set
 * the same colors and start or stop the same sound.
 */
using UnityEngine;

public class GKeyPlayerSound : MonoBehaviour {


    public AudioSource Kick;

    public GameObject player;


    public float MoveDistance = 0.5f;

    void Start() {
        Kick = player.GetComponent<AudioSource>();

    }
    void Update() {

        if(Input.GetKeyDown(KeyCode.G)) {
            player.GetComponent<MeshRenderer> ().material.color = Color.gray;
            player.transform.Translate(Vector3.down * MoveDistance);
            Kick.Play();
        }

        // The down and up moves use the same distance, so with the default 0.5 a full press and
        // release ends where it began.
        if(Input.GetKeyUp(KeyCode.G)) {
            player.GetComponent<MeshRenderer> ().material.color = Color.black;
            player.transform.Translate(Vector3.up * MoveDistance);
            Kick.Stop();
        }

    }


    void OnTouchDown() {
        player.GetComponent<MeshRenderer>().material.color = Color.gray;
        player.transform.position.Set(10.2f, -13.7f, 6.2f);
        Kick.Play();
    }


    void OnTouchUp() {
        player.GetComponent<MeshRenderer>().material.color = Color.black;
        player.transform.position.Set(10.2f, -17.7f, 6.2f);
        Kick.Stop();
    }

    void OnTouchExit() {
        player.GetComponent<MeshRenderer>().material.color = Color.black;
        player.transform.position.Set(10.2f, -17.7f, 6.2f);
        Kick.Stop();
    }

    /// <summary>
    /// Re-applies grey on every call while a touch is held.
    /// </summary>
    void OnTouchStay() {
        player.GetComponent<MeshRenderer> ().material.color = Color.gray;
        player.transform.position.Set(10.2f, -17.7f, 6.2f);
    }
}
