/*
 * Switches between the main, quit and options menus by enabling Canvases and Button components,
 * and starts a level behind a transition animation. Start sets the initial state, in which only
 * the main buttons are active. ExitPress, NoPress, OptionPress and BackPress each assign every one
 * of these flags, so they can be called in any order without leaving stale state behind.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MenuScript : MonoBehaviour {

    //Main
    public Canvas quitMenu;

    public Button startText;
    public Button exitText;
    public Button optionsText;

    //Options
    public Canvas optionMenu;
    public Button backText;
    public Canvas startMenu;
    public UnityEngine.UI.Image transition;
 
    // Use this for initialization
    void Start() {
        quitMenu = quitMenu.GetComponent<Canvas>();

        startText = startText.GetComponent<Button>();
        exitText = exitText.GetComponent<Button>();
        optionsText = optionsText.GetComponent<Button>();

        // Disabling a Canvas stops it drawing; disabling a Button only stops it taking clicks, and
        // its GameObject stays active.
        quitMenu.enabled = false;
        optionMenu.enabled = false;
        backText.enabled = false;
        transition.enabled = false;

    }
        


    public void ExitPress() {

        quitMenu.enabled = true;

        startText.enabled = false;
        exitText.enabled = false;
        optionsText.enabled = false;

        optionMenu.enabled = false;
        backText.enabled = false;
    }

    public void NoPress() {

        quitMenu.enabled = false;

        startText.enabled = true;
        exitText.enabled = true;
        optionsText.enabled = true;

        optionMenu.enabled = false;
        backText.enabled = false;
    }

    public void OptionPress() {

        quitMenu.enabled = false;

        startText.enabled = false;
        exitText.enabled = false;
        optionsText.enabled = false;

        optionMenu.enabled = true;
        backText.enabled = true;

    }

    public void StartLevel() {
        StartCoroutine(PlayTransition());
    }

    /// <summary>
    /// Shows the transition image, plays its Animation, and after half a second loads scene index 1
    /// synchronously.
    /// </summary>
    public IEnumerator PlayTransition() {
        transition.enabled = true;
        transition.GetComponent<Animation>().Play();

        yield return new WaitForSeconds(.5f);
        Application.LoadLevel(1);

    }

    public void ExitGame() {
        Application.Quit ();
    }

    /// <summary>
    /// Does the same as NoPress, and also re-enables startMenu.
    /// </summary>
    public void BackPress() {
        quitMenu.enabled = false;

        startText.enabled = true;
        exitText.enabled = true;
        optionsText.enabled = true;

        optionMenu.enabled = false;
        backText.enabled = false;

        startMenu.enabled = true;
    }
}
