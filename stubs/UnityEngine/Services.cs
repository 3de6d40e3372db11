// A stand-in of the game engine: the application, the log, the clock's waits and a microphone device.
using System;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>The level loads at the end of the frame, through the host's loader.</summary>
        public static void LoadLevel(int index) { Host.levelToLoad = index; }

        public static void LoadLevelAsync(int index) { Host.levelToLoad = index; }

        /// <summary>Recorded for the host, which ends the program.</summary>
        public static void Quit() { Host.quit = true; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }

        public static void LogWarning(object message) { Console.WriteLine("warning: " + message); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// A stand-in device: one default microphone unless the host empties the list; it accepts any
    /// rate and hands back a silent clip.
    /// </summary>
    public static class Microphone
    {
        public static string[] devices = { "Default microphone" };
        static AudioClip recording;

        public static void GetDeviceCaps(string deviceName, out int minFreq, out int maxFreq)
        {
            minFreq = 0;
            maxFreq = 0;
        }

        /// <summary>Records until End into a clip of lengthSec × frequency samples.</summary>
        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            recording = new AudioClip { name = "Microphone", samples = lengthSec * frequency, frequency = frequency };
            return recording;
        }

        public static bool IsRecording(string deviceName) => recording != null;

        public static void End(string deviceName) { recording = null; }
    }
}
