/*
 * Drives the studio level from the keyboard and checks what each key does to the scene. Pressing a
 * drum key gives its pad a named colour, lights it and starts its sound. Releasing it greys the
 * pad and turns the light off, but the sound keeps going. Pressing a piano key sinks it, greys it
 * and sounds it, and releasing it restores its height and colour and stops the sound.
 */
using UnityEngine;
using Xunit;
using static Scene;

/// <summary>The studio played from the keyboard.</summary>
public class KeyTests
{
    /// <summary>
    /// xUnit builds a new instance for each test case, so every key case starts from a freshly
    /// loaded level 1.
    /// </summary>
    public KeyTests() { Load(1); }

    [Theory]
    [InlineData("W", "Kick", "green")]
    [InlineData("Y", "Snare", "red")]
    [InlineData("T", "Hat", "cyan")]
    [InlineData("Q", "Cling", "blue")]
    [InlineData("R", "Clap", "magenta")]
    [InlineData("E", "Vush", "yellow")]
    public void DrumPadLightsWhileHeldAndItsSoundGoesOnAfter(string key, string pad, string colour)
    {
        Program.Run("down " + key);
        Assert.Equal(Named(colour), Colour(pad));
        Assert.True(Lit(pad));
        Assert.True(Sounding(pad));

        Program.Run("up " + key);
        Assert.Equal(Color.gray, Colour(pad));
        Assert.False(Lit(pad));
        // Only the colour and light follow the key; release leaves the pad's audio playing.
        Assert.True(Sounding(pad));
    }

    [Theory]
    [InlineData("C", "white")]
    [InlineData("X", "white")]
    [InlineData("Z", "white")]
    [InlineData("N", "white")]
    [InlineData("M", "white")]
    [InlineData("Comma", "white")]
    [InlineData("V", "white")]
    [InlineData("B", "white")]
    [InlineData("S", "black")]
    [InlineData("D", "black")]
    [InlineData("J", "black")]
    [InlineData("G", "black")]
    [InlineData("H", "black")]
    public void PianoKeySinksAndSoundsWhileHeld(string key, string resting)
    {
        string name = "Key " + key;
        // The rest height is read before the press, so the checks hold for any key's starting
        // height, e.g. a key at y 2 must stand at exactly 1.5 while held.
        float rest = Height(name);

        Program.Run("down " + key);
        Assert.Equal(rest - 0.5f, Height(name));
        Assert.Equal(Color.gray, Colour(name));
        Assert.True(Sounding(name));

        Program.Run("up " + key);
        Assert.Equal(rest, Height(name));
        // On release the key takes its own resting colour from the case, white or black, not the
        // grey it showed while held.
        Assert.Equal(Named(resting), Colour(name));
        Assert.False(Sounding(name));
    }
}
