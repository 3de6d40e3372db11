/*
 * Holding Z lowers player by MoveDistance, colors it gray and starts its AudioSource; letting go
 * colors it white, returns it up and stops playback. Touch callbacks apply the same color and
 * sound steps without moving it.
 */
using UnityEngine;

public class ZKeyKickMover : MonoBehaviour
{

    public AudioSource Kick;
    public GameObject player;
    public float MoveDistance = 0.5f;

    // Use this for initialization
    void Start()
    {
        // Pulls the source from player, replacing any Inspector assignment.
        Kick = player.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {


        if (Input.GetKeyDown(KeyCode.Z))
        {
            player.GetComponent<MeshRenderer>().material.color = Color.gray;
            // With 0.5, this local down step and the key-up step cancel, if MoveDistance is
            // unchanged meanwhile.
            player.transform.Translate(Vector3.down * MoveDistance);

            Kick.Play();
        }

        if (Input.GetKeyUp(KeyCode.Z))
        {
            player.GetComponent<MeshRenderer>().material.color = Color.white;
            player.transform.Translate(Vector3.up * MoveDistance);

            Kick.Stop();
        }

    }

    void OnTouchDown()
    {
        player.GetComponent<MeshRenderer>().material.color = Color.gray;
        Kick.Play();
    }

    void OnTouchUp()
    {
        player.GetComponent<MeshRenderer>().material.color = Color.white;
        Kick.Stop();
    }

    void OnTouchExit()
    {
        player.GetComponent<MeshRenderer>().material.color = Color.white;
        Kick.Stop();
    }

    void OnTouchStay()
    {
        player.GetComponent<MeshRenderer>().material.color = Color.gray;
    }

}
