/*
 * Holding D lowers player by MoveDistance, tints it gray and plays its AudioSource; releasing
 * tints it black, lifts it back and stops the sound. The touch callbacks switch between gray and
 * black and start or stop the sound in the same way.
 */
using UnityEngine;

public class DKeyKickMover : MonoBehaviour
{

    public AudioSource Kick;
    public GameObject player;
    public float MoveDistance = 0.5f;

    // Use this for initialization
    void Start()
    {
        // Overrides any Inspector value; player must have an AudioSource for Play and Stop to
        // work.
        Kick = player.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {


        if (Input.GetKeyDown(KeyCode.D))
        {
            player.GetComponent<MeshRenderer>().material.color = Color.gray;
            // Moves along player's local down axis; with 0.5 the release step undoes it exactly if
            // MoveDistance stays the same.
            player.transform.Translate(Vector3.down * MoveDistance);

            Kick.Play();
        }

        if (Input.GetKeyUp(KeyCode.D))
        {
            player.GetComponent<MeshRenderer>().material.color = Color.black;
            player.transform.Translate(Vector3.up * MoveDistance);

            Kick.Stop();
        }

    }

    void OnTouchDown()
    {
        player.GetComponent<MeshRenderer>().material.color = Color.gray;
        player.transform.position.Set(10.2f, -13.7f, 6.2f);
        Kick.Play();
    }

    void OnTouchUp()
    {
        player.GetComponent<MeshRenderer>().material.color = Color.black;
        player.transform.position.Set(10.2f, -17.7f, 6.2f);
        Kick.Stop();
    }

    void OnTouchExit()
    {
        player.GetComponent<MeshRenderer>().material.color = Color.black;
        player.transform.position.Set(10.2f, -17.7f, 6.2f);
        Kick.Stop();
    }

    void OnTouchStay()
    {
        player.GetComponent<MeshRenderer>().material.color = Color.gray;
        player.transform.position.Set(10.2f, -17.7f, 6.2f);
    }

}
