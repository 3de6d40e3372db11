/*
 * Drives the menu (level 0), the title (level 1) and the credits (level 2) with clicks and
 * simulated time. Each test loads its own level. The tests check visibility through enabled
 * components, and check removal through Find or GetComponent returning null.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

/// <summary>The title, the main menu and the credits, driven by clicks and time.</summary>
public class MenuTests
{
    /// <summary>
    /// Visibility here is the enabled flag of the first component of type T on the named object,
    /// not whether the object exists.
    /// </summary>
    static bool Shown<T>(string name) where T : Behaviour => Find(name).GetComponent<T>().enabled;

    [Fact]
    public void TitleClickRemovesItsPartsHalfASecondApart()
    {
        Load(1);
        Program.Run("click Play");
        Assert.Null(Find("Panel").GetComponent<Image>());
        Assert.NotNull(Find("Play"));

        // Timeline after the click: the Panel image goes at once, Play goes at 0.5 s, Belranor's
        // image at 2.0 s and Title at 2.5 s, each check running before the next removal.
        Program.Run("wait 0.5");
        Assert.Null(Find("Play"));
        Assert.NotNull(Find("Music").GetComponent<Image>());

        Program.Run("wait 1.5");
        Assert.Null(Find("Belranor").GetComponent<Image>());
        Assert.NotNull(Find("Title"));

        Program.Run("wait 0.5");
        Assert.Null(Find("Title"));
    }

    [Fact]
    public void MenuMovesBetweenItsViewsAndYesQuits()
    {
        Load(0);
        Assert.True(Shown<Button>("Start") && Shown<Button>("Options") && Shown<Button>("Exit"));
        Assert.False(Shown<Canvas>("Option Menu") || Shown<Button>("Back") || Shown<Canvas>("Quit Menu") || Shown<Image>("Transition"));

        Program.Run("click Options");
        Assert.True(Shown<Canvas>("Option Menu") && Shown<Button>("Back"));
        Assert.False(Shown<Button>("Start") || Shown<Button>("Options") || Shown<Button>("Exit"));

        // The test turns the Start Menu canvas off itself, so the check after Back shows that Back
        // turns it on again.
        Find("Start Menu").GetComponent<Canvas>().enabled = false;
        Program.Run("click Back");
        Assert.True(Shown<Canvas>("Start Menu") && Shown<Button>("Start") && Shown<Button>("Options") && Shown<Button>("Exit"));
        Assert.False(Shown<Canvas>("Option Menu") || Shown<Button>("Back"));

        Program.Run("click Exit");
        Assert.True(Shown<Canvas>("Quit Menu"));
        Assert.False(Shown<Button>("Start"));

        Program.Run("click No");
        Assert.False(Shown<Canvas>("Quit Menu"));
        Assert.True(Shown<Button>("Start"));

        Program.Run("click Exit");
        Program.Run("click Yes");
        // Scene.Load resets Host.quit to false, so this flag reflects only the Yes click.
        Assert.True(Host.quit);
    }

    [Fact]
    public void MenuStartPlaysTheTransitionThenLoadsTheStudio()
    {
        Load(0);
        Program.Run("click Start");
        Assert.True(Shown<Image>("Transition"));
        Assert.True(Find("Transition").GetComponent<Animation>().isPlaying);

        // The click's own frame is a tenth of a second: the load comes half a second after the click.
        Program.Run("wait 0.3");
        // With the click's 0.1 s frame, 0.4 s have passed and the studio's Kick pad is not there
        // yet.
        Assert.Null(Find("Kick"));
        Program.Run("wait 0.1");
        // At 0.5 s the studio has loaded.
        Assert.NotNull(Find("Kick"));
    }

    [Fact]
    public void CreditsPlayTheirWordsASecondApartThenLoadTheStudio()
    {
        Load(2);
        foreach (string word in new[] { "Game", "Made", "By", "Welmera" })
        {
            // Each word's animation is idle until its second passes, so the four words start at 1,
            // 2, 3 and 4 s.
            Assert.False(Find(word).GetComponent<Animation>().isPlaying);
            Program.Run("wait 1");
            Assert.True(Find(word).GetComponent<Animation>().isPlaying);
        }

        // After 4.9 s the studio is still not loaded; it appears at 5.0 s.
        Program.Run("wait 0.9");
        Assert.Null(Find("Kick"));
        Program.Run("wait 0.1");
        Assert.NotNull(Find("Kick"));
    }
}
