/*
 * Ploy only raises a flag. The next Update clears that flag and starts a coroutine that destroys,
 * half a second apart from 0 s to 2.5 s, the panel image, the button object, the Music, Studio and
 * Belranor images, and finally the canvas object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class OnClick : MonoBehaviour {

    public GameObject CanvasObject;
    public GameObject ButtonObject;
    public UnityEngine.UI.Image Belranor;
    public UnityEngine.UI.Image Music;
    public UnityEngine.UI.Image Studio;
    public UnityEngine.UI.Image Panl;
    public bool clicked;



    // Use this for initialization
    public void Start() {
        clicked = false;

    }
	
	// Update is called once per frame
	public void Update () {
        if (clicked)
        {
            // The flag is cleared before the coroutine starts, so each Ploy call starts the
            // sequence once instead of on every frame.
            clicked = false;
            StartCoroutine(DestroyButtonsSequence());
        }
	}

    public void Ploy(){
        clicked = true;
    }



    public IEnumerator DestroyButtonsSequence() {
        Destroy(Panl);
        yield return new WaitForSeconds(.5f);
        Destroy(ButtonObject);
        yield return new WaitForSeconds(.5f);
        Destroy(Music);
        yield return new WaitForSeconds(.5f);
        Destroy(Studio);
        yield return new WaitForSeconds(.5f);
        Destroy(Belranor);
        yield return new WaitForSeconds(.5f);
        Destroy(CanvasObject);
    }
}
