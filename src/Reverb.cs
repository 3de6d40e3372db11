/*
 * Toggles reverb on player with each touch: the first touch lights it, colors it green and enables
 * its AudioReverbZone, and the next touch undoes all three.
 */
using UnityEngine;

public class Reverb : MonoBehaviour {

    
    
    public bool reverbOn;
    public GameObject player;

// Use this for initialization
    void Start () {

reverbOn = false;

	}
	
	// Update is called once per frame
	void Update () {
        Compare();

        
       

	}

    public void Compare() {

        
       
        }

    



void OnTouchDown() {
        // reverbOn is the only record of the current state; Start resets it to false, so the first
        // touch always turns reverb on.
        if (reverbOn == false)
        {
             player.GetComponent<Light>().enabled = true;
            player.GetComponent<MeshRenderer>().material.color = Color.green;
            player.GetComponent<AudioReverbZone>().enabled = true;
             reverbOn = true;

        }
        else {
            player.GetComponent<Light>().enabled = false;
            player.GetComponent<MeshRenderer>().material.color = Color.white;

            player.GetComponent<AudioReverbZone>().enabled = false;
            reverbOn = false;
        }
             


}




}
