/*
 * Program turns console lines into host input, runs frames of a tenth of a second, and prints each
 * object whose one-line description differs from the snapshot taken after the previous frame.
 * Start lists the level and rebuilds that snapshot, which Frame then compares against, so Start
 * must run before any Frame. A script's level request is only recorded during a frame, and the
 * level is loaded after that frame's changes are printed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: does the engine's part for the scripts. It loads a level, takes one command a line,
/// runs a frame after each and prints what changed, the log lines, level loads and a quit.
/// </summary>
public static class Program
{
    /// <summary>
    /// Each frame advances the host clock by 0.1 s, so "wait 0.25" runs Math.Ceiling(2.5) = 3
    /// frames.
    /// </summary>
    const int FramesPerSecond = 10;
    /// <summary>
    /// Keyed by object, so an object that is missing from the scene afterwards is reported as
    /// removed.
    /// </summary>
    static Dictionary<GameObject, string> seen = new Dictionary<GameObject, string>();
    /// <summary>
    /// Filled from the host's loader callback in the middle of a frame, and read and cleared only
    /// at the end of Frame.
    /// </summary>
    static int? levelAsked;

    public static void Main(string[] args)
    {
        // The level defaults to 0. A non-numeric argument makes int.Parse throw, and a level other
        // than 0, 1 or 2 makes Scenes.Load throw.
        Start(args.Length > 0 ? int.Parse(args[0]) : 0);
        string line;
        // Quit is checked before each read, so no further line is read once a script has quit.
        while (!Host.quit && (line = Console.ReadLine()) != null)
            Run(line);
    }

    /// <summary>Loads the level, runs its first frame (each script's Start) and lists its objects.</summary>
    public static void Start(int level)
    {
        Console.WriteLine($"level {level}");
        Host.levelLoader = asked => levelAsked = asked;
        Scenes.Load(level);
        // This zero-length frame runs each enabled script's Start and Update without advancing the
        // clock.
        Host.Frame(0);
        // Positions are printed relative to the first camera found; with no camera the origin is
        // used.
        Vector3 eye = Host.scene.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null)?.transform.position ?? default;
        foreach (GameObject o in Host.scene)
        {
            Vector3 at = o.transform.position;
            Console.WriteLine($"  {o.name} at ({at.x - eye.x:0.##}, {at.y - eye.y:0.##}): {Describe(o)}");
        }
        seen = Host.scene.ToDictionary(o => o, Describe);
    }

    public static void Run(string line)
    {
        // The split keeps everything after the first space as one argument: "touch 3 13" gives
        // "touch" and "3 13".
        string[] words = line.Trim().Split(' ', 2);
        string argument = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            // Key names are matched ignoring case. An unknown key, like any unknown command, falls
            // to default, which prints the usage and runs no frame.
            case "down" when Enum.TryParse(argument, true, out KeyCode key):
                Host.Press(key);
                break;
            case "up" when Enum.TryParse(argument, true, out KeyCode key):
                Host.Release(key);
                break;
            case "touch" when Point(argument, out float x, out float y):
                Host.TouchDown(x, y);
                break;
            case "move" when Point(argument, out float x, out float y):
                Host.TouchMove(x, y);
                break;
            case "lift":
                Host.Lift();
                break;
            case "click":
                Click(argument);
                break;
            // With the invariant culture the decimal point is always '.'. "wait 0" runs no frame,
            // and a quit ends the loop early.
            case "wait" when decimal.TryParse(argument, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal seconds):
                for (int frame = 0; frame < Math.Ceiling(seconds * FramesPerSecond) && !Host.quit; frame++)
                    Frame();
                return;
            default:
                Console.WriteLine("commands: down KEY, up KEY, touch X Y, move X Y, lift, click NAME, wait SECONDS");
                return;
        }
        // Every other accepted command runs exactly one frame, so the input it queued reaches the
        // scripts in that frame.
        Frame();
    }

    static bool Point(string text, out float x, out float y)
    {
        string[] numbers = text.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // The out parameters must be set even when the count check skips both parses.
        x = y = 0;
        return numbers.Length == 2 && float.TryParse(numbers[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
            && float.TryParse(numbers[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y);
    }

    /// <summary>A UI button answers a click only while it and its canvas are enabled.</summary>
    static void Click(string name)
    {
        // A destroyed button fails the scene check even though the table still holds it.
        if (Scenes.buttons.TryGetValue(name, out var ui) && Host.scene.Contains(ui.button.gameObject)
            && ui.button.enabled && ui.canvas.enabled)
            ui.click();
        else
            Console.WriteLine($"no button {name} to click");
    }

    static void Frame()
    {
        Host.Frame(1f / FramesPerSecond);
        // Removals are found only through the old snapshot, because the host has already dropped
        // those objects from the scene.
        foreach (GameObject gone in seen.Keys.Where(o => !Host.scene.Contains(o)))
            Console.WriteLine($"  {gone.name}: removed");
        Dictionary<GameObject, string> now = Host.scene.ToDictionary(o => o, Describe);
        // Only new objects and changed descriptions are printed, so any state that Describe leaves
        // out never shows up.
        foreach (var (o, state) in now.Where(o => !seen.TryGetValue(o.Key, out string before) || before != o.Value))
            Console.WriteLine($"  {o.name}: {state}");
        seen = now;
        if (Host.quit)
            Console.WriteLine("quit");
        // The old level's final changes and any quit are printed first, and Start then replaces
        // seen.
        if (levelAsked is int level)
        {
            levelAsked = null;
            Start(level);
        }
    }

    static string Describe(GameObject o)
    {
        var parts = new List<string> { "position " + o.transform.position };
        // A material with a name prints that name; an unnamed one falls back to its colour.
        if (o.GetComponent<MeshRenderer>()?.material is Material material)
            parts.Add(material.name ?? "colour " + ColourName(material.color));
        if (o.GetComponent<micrRec>() != null)
            parts.Add(Microphone.IsRecording(null) ? "recording" : "not recording");
        if (o.GetComponent<AudioSource>() is AudioSource sound)
            parts.Add(sound.isPlaying ? "sound playing" : "sound stopped");
        if (o.GetComponent<Animation>() is Animation animation)
            parts.Add(animation.isPlaying ? "animation playing" : "animation still");
        foreach (Behaviour shown in new Behaviour[] { o.GetComponent<Light>(), o.GetComponent<AudioReverbZone>(),
            o.GetComponent<Canvas>(), o.GetComponent<UnityEngine.UI.Button>(), o.GetComponent<UnityEngine.UI.Image>() })
            if (shown != null)
                parts.Add(shown.GetType().Name + (shown.enabled ? " on" : " off"));
        return string.Join(", ", parts);
    }

    /// <summary>
    /// Returns the first public static Color property equal to the colour, so (1, 0, 0, 1) gives
    /// "red"; an unmatched colour prints through ToString.
    /// </summary>
    static string ColourName(Color colour) =>
        typeof(Color).GetProperties(BindingFlags.Public | BindingFlags.Static)
            .FirstOrDefault(named => colour.Equals(named.GetValue(null)))?.Name ?? colour.ToString();
}
