// A stand-in of the game engine: keys and touches as the host fed them for this frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { B, C, D, E, G, H, I, J, M, N, Q, R, S, T, U, V, W, X, Y, Z, Comma }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
        internal static readonly List<Touch> touches = new List<Touch>();

        /// <summary>True in the one frame after the host pressed the key.</summary>
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);

        public static bool GetKeyUp(KeyCode key) => released.Contains(key);

        public static int touchCount => touches.Count;

        public static Touch GetTouch(int index) => touches[index];
    }
}
