/*
 * Plays the studio (level 1) by touch at screen points given as an object's offset from the main
 * camera, with touch, move, lift and wait commands. The tests cover drum pads, piano keys after a
 * camera move, the microphone recorder and player, the loop and reverb switches, the camera
 * buttons and exit. Tap is a touch and lift at an object's centre. Key presses take part where the
 * recorder and player share keys.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Scene;

/// <summary>The studio played by touch, through TouchInput on the main camera.</summary>
public class TouchTests
{
    /// <summary>
    /// A fresh level for each test, since touches move the camera and toggle switches.
    /// </summary>
    public TouchTests() { Load(1); }

    static void Tap(string name)
    {
        // Over reads the camera position at call time, so the same object gives a different point
        // after the camera moves.
        Program.Run("touch " + Over(name));
        Program.Run("lift");
    }

    static Material Shown(string name) => Find(name).GetComponent<MeshRenderer>().material;

    [Fact]
    public void DrumPadLightsWhileTouchedAndGoesGrayOnLiftOrSlidingOff()
    {
        Program.Run("touch " + Over("Kick"));
        Assert.Equal(Color.green, Colour("Kick"));
        Assert.True(Lit("Kick") && Sounding("Kick"));
        Program.Run("lift");
        Assert.Equal(Color.gray, Colour("Kick"));
        Assert.False(Lit("Kick"));

        Program.Run("touch " + Over("Snare"));
        // A held touch keeps the pad lit across waited frames.
        Program.Run("wait 0.2");
        Assert.Equal(Color.red, Colour("Snare"));
        Assert.True(Lit("Snare"));
        // Sliding onto the next pad lets the first go and holds the colour of the one now under it.
        Program.Run("move " + Over("Hat"));
        Assert.Equal(Color.gray, Colour("Snare"));
        Assert.False(Lit("Snare"));
        Assert.Equal(Color.cyan, Colour("Hat"));
        // Sliding to a point away from the Hat greys it as well.
        Program.Run("move 1 1");
        Assert.Equal(Color.gray, Colour("Hat"));
    }

    [Theory]
    [InlineData("C", "white")]
    [InlineData("V", "white")]
    [InlineData("D", "black")]
    [InlineData("G", "black")]
    public void PianoKeyRecoloursAndSoundsByTouchWithoutMoving(string key, string resting)
    {
        string name = "Key " + key;
        // After this tap the camera frames the piano keys, and their rest height is read in that
        // view.
        Tap("Drums Camera Button");
        float rest = Height(name);

        Program.Run("touch " + Over(name));
        Assert.Equal(Color.gray, Colour(name));
        Assert.True(Sounding(name));
        // Unlike a key press, a touch does not sink the key.
        Assert.Equal(rest, Height(name));
        Program.Run("lift");
        Assert.Equal(Named(resting), Colour(name));
        Assert.False(Sounding(name));

        Program.Run("touch " + Over(name));
        // Sliding off a held key releases it: resting colour, silence and an unchanged height.
        Program.Run("move 1 18");
        Assert.Equal(Named(resting), Colour(name));
        Assert.False(Sounding(name));
        Assert.Equal(rest, Height(name));
    }

    [Fact]
    public void RecorderRecordsBetweenTwoTouchesAndThePlayerPlaysIt()
    {
        // The recording is the AudioSource on MicroStart, kept so its clip and playback can be
        // checked later.
        AudioSource recording = Find("MicroStart").GetComponent<AudioSource>();
        Program.Run("down I");
        Assert.Equal("colo2", Shown("MicroStart").name);
        Program.Run("up I");
        Assert.Equal("colo", Shown("MicroStart").name);
        Assert.False(Microphone.IsRecording(null));

        Tap("MicroStart");
        Assert.Equal("colo2", Shown("MicroStart").name);
        Assert.True(Microphone.IsRecording(null));
        // The clip holds 20 seconds at 44100 Hz, which is 882000 samples.
        Assert.Equal((20 * 44100, 44100), (recording.clip.samples, recording.clip.frequency));
        Tap("MicroStart");
        Assert.Equal("colo", Shown("MicroStart").name);
        Assert.False(Microphone.IsRecording(null));

        // Key U plays the recording and greys MicroPlay while held, then returns it to white.
        Program.Run("down U");
        Assert.Equal(Color.gray, Colour("MicroPlay"));
        Assert.True(recording.isPlaying);
        Program.Run("up U");
        Assert.Equal(Color.white, Colour("MicroPlay"));

        // Playback is stopped first, so the next check shows that a touch on MicroPlay starts it
        // again.
        recording.Stop();
        Tap("MicroPlay");
        Assert.True(recording.isPlaying);
    }

    [Fact]
    public void WithNoMicrophoneTheRecorderWarnsAndOnlySwitchesItsMaterial()
    {
        // Console output is captured to read the engine's log, and it is restored in finally so
        // later tests write to the real console.
        TextWriter console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try
        {
            Microphone.devices = new string[0];
            // Start is called directly because Scene.Load would put the default microphone back.
            Program.Start(1);
            Assert.Contains("Microphone not connected!", log.ToString());

            // With no device, a tap still switches the material but records nothing.
            Tap("MicroStart");
            Assert.Equal("colo2", Shown("MicroStart").name);
            Assert.False(Microphone.IsRecording(null));

            // Play finds no source: the engine logs the exception and the frame goes on.
            Program.Run("down U");
            Assert.Contains("NullReferenceException", log.ToString());
            // MicroPlay still turns grey in that frame.
            Assert.Equal(Color.gray, Colour("MicroPlay"));
        }
        finally
        {
            Console.SetOut(console);
        }
    }

    [Fact]
    public void LoopAndReverbSwitchOnAndOffByTouch()
    {
        // Each tap flips the loop, turning its sound and light on or off together.
        Tap("Loop");
        Assert.True(Sounding("Loop") && Lit("Loop"));
        Tap("Loop");
        Assert.False(Sounding("Loop") || Lit("Loop"));

        // The reverb toggles its light, its AudioReverbZone and its colour, green when on and
        // white when off.
        Tap("Reverb");
        Assert.True(Lit("Reverb") && Find("Reverb").GetComponent<AudioReverbZone>().enabled);
        Assert.Equal(Color.green, Colour("Reverb"));
        Tap("Reverb");
        Assert.False(Lit("Reverb") || Find("Reverb").GetComponent<AudioReverbZone>().enabled);
        Assert.Equal(Color.white, Colour("Reverb"));
    }

    [Fact]
    public void CameraButtonsMoveTheCameraBetweenDrumsAndPiano()
    {
        // The point is taken in the starting view, with the camera at x 0.
        string point = Over("Kick");
        Program.Run("touch " + Over("Drums Camera Button"));
        Assert.True(Lit("Drums Camera Button"));
        Program.Run("lift");
        Assert.False(Lit("Drums Camera Button"));
        Assert.Equal(30, Find("Main Camera").transform.position.x);

        // After the move the same screen point lands on Key X, not on Kick.
        Program.Run("touch " + point);
        Assert.Equal(Color.gray, Colour("Key X"));
        Assert.False(Lit("Kick"));
        Program.Run("lift");

        // The piano button brings the camera back to x 0, where the saved point hits Kick again.
        Tap("Piano Camera Button");
        Assert.Equal(0, Find("Main Camera").transform.position.x);
        Program.Run("touch " + point);
        Assert.True(Lit("Kick"));
    }

    [Fact]
    public void ExitButtonLightsWhileTouchedAndQuitsOnLift()
    {
        // The exit button lights on touch and quits only on lift.
        Program.Run("touch " + Over("Exit Button"));
        Assert.True(Lit("Exit Button"));
        Assert.False(Host.quit);
        Program.Run("lift");
        Assert.True(Host.quit);
    }
}
