using UnityEngine;
using Xunit;

// The engine's state is static, as it is in the engine: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads the example's levels afresh and reads the state of their objects.</summary>
static class Scene
{
    public static void Load(int level)
    {
        Host.quit = false;
        Microphone.devices = new[] { "Default microphone" };
        Microphone.End(null);
        Program.Start(level);
    }

    public static GameObject Find(string name) => GameObject.Find(name);

    public static Color Colour(string name) => Find(name).GetComponent<MeshRenderer>().material.color;

    public static Color Named(string colour) => (Color)typeof(Color).GetProperty(colour).GetValue(null);

    public static bool Lit(string name) => Find(name).GetComponent<Light>().enabled;

    public static bool Sounding(string name) => Find(name).GetComponent<AudioSource>().isPlaying;

    /// <summary>The screen point at the object's centre, as the touch commands take it.</summary>
    public static string Over(string name)
    {
        Vector3 at = Find(name).transform.position, eye = Find("Main Camera").transform.position;
        return $"{at.x - eye.x} {at.y - eye.y}";
    }

    public static float Height(string name) => Find(name).transform.position.y;
}
