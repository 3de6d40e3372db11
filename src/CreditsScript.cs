/*
 * Plays four title animations one second apart and then loads the next scene: game at 1 s, made at
 * 2 s, by at 3 s and welmera at 4 s, with scene index 1 starting to load at 5 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CreditsScript : MonoBehaviour {

    public GameObject game;
    public GameObject made;
    public GameObject by;
    public GameObject welmera;

	// Use this for initialization
	void Start () {

        StartCoroutine(PlayCredits());
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public IEnumerator PlayCredits() {
        yield return new WaitForSeconds(1);
        game.GetComponent<Animation>().Play();
        yield return new WaitForSeconds(1);
        made.GetComponent<Animation>().Play();
        yield return new WaitForSeconds(1);
        by.GetComponent<Animation>().Play();
        yield return new WaitForSeconds(1);
        welmera.GetComponent<Animation>().Play();
        yield return new WaitForSeconds(1);
        // The scene loads in the background, so this one keeps running until loading completes.
        Application.LoadLevelAsync(1);

      
    }
}
