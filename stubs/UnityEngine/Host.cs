// A stand-in of the game engine: the host side, the part of the engine's player that example/
// drives. It holds the scene, runs frames on its own clock and takes keys and a finger.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        /// <summary>Called at the end of a frame in which a script asked for a level.</summary>
        public static Action<int> levelLoader;
        public static bool quit;

        internal static readonly List<Object> destroyed = new List<Object>();
        internal static int? levelToLoad;
        static readonly List<(MonoBehaviour owner, IEnumerator routine, long due)> waiting =
            new List<(MonoBehaviour, IEnumerator, long)>();
        static readonly HashSet<KeyCode> pressing = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> releasing = new HashSet<KeyCode>();
        static Touch? finger;
        static long clock;

        public static void Press(KeyCode key) { pressing.Add(key); }

        public static void Release(KeyCode key) { releasing.Add(key); }

        public static void TouchDown(float x, float y)
        {
            finger = new Touch { position = new Vector2(x, y), phase = TouchPhase.Began };
        }

        public static void TouchMove(float x, float y)
        {
            if (finger is Touch touch) finger = touch with { position = new Vector2(x, y), phase = TouchPhase.Moved };
        }

        public static void Lift()
        {
            if (finger is Touch touch) finger = touch with { phase = TouchPhase.Ended };
        }

        /// <summary>Empties the scene, its waits and the input, for a new level.</summary>
        public static void Clear()
        {
            scene.Clear();
            destroyed.Clear();
            waiting.Clear();
            pressing.Clear();
            releasing.Clear();
            finger = null;
            levelToLoad = null;
        }

        /// <summary>
        /// One frame: Start once for each enabled behaviour, Update for each enabled one, then the
        /// coroutines whose wait is due; at its end the destroyed objects go and a level loads.
        /// </summary>
        public static void Frame(float seconds)
        {
            clock += Milliseconds(seconds);
            Input.pressed.UnionWith(pressing);
            Input.released.UnionWith(releasing);
            pressing.Clear();
            releasing.Clear();
            if (finger is Touch touch) Input.touches.Add(touch);

            List<MonoBehaviour> behaviours = scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.enabled && !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.enabled && b.started))
                Call(behaviour, "Update");
            foreach (var wait in waiting.Where(w => w.due <= clock).ToList())
            {
                waiting.Remove(wait);
                Resume(wait.owner, wait.routine);
            }

            Input.pressed.Clear();
            Input.released.Clear();
            Input.touches.Clear();
            if (finger is Touch last)
                finger = last.phase == TouchPhase.Ended ? null : last with { phase = TouchPhase.Stationary };
            foreach (Object obj in destroyed)
            {
                if (obj is GameObject gameObject) scene.Remove(gameObject);
                else if (obj is Component component) component.gameObject.components.Remove(component);
            }
            destroyed.Clear();
            waiting.RemoveAll(w => !scene.Contains(w.owner.gameObject) || !w.owner.gameObject.components.Contains(w.owner));
            if (levelToLoad is int level)
            {
                levelToLoad = null;
                levelLoader?.Invoke(level);
            }
        }

        /// <summary>Runs the routine to its next yield and keeps it until its wait is due.</summary>
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            try
            {
                if (!routine.MoveNext()) return;
            }
            catch (Exception e)
            {
                LogException(e);
                return;
            }
            float seconds = routine.Current is WaitForSeconds wait ? wait.seconds : 0;
            waiting.Add((owner, routine, clock + Milliseconds(seconds)));
        }

        /// <summary>
        /// Calls a script's method by name, if it has one. An exception the script throws is
        /// logged and the frame goes on.
        /// </summary>
        internal static void Call(MonoBehaviour target, string methodName)
        {
            MethodInfo method = target.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try
            {
                method?.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException);
            }
        }

        static long Milliseconds(float seconds) => (long)Math.Round(seconds * 1000);

        static void LogException(Exception e)
        {
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
        }
    }
}
