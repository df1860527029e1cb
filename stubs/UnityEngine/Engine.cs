// A stand-in for the Unity engine: the frame loop a host drives, with Time and Input.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Engine
    {
        // The live objects, in the order made, so the host can print the scene.
        public static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<IEnumerator> coroutines = new List<IEnumerator>();

        // One frame of deltaTime seconds with the keys pressed in it: Start once before the first
        // Update of each script on an active object, then Update, then each running coroutine resumes once.
        public static void Frame(float deltaTime, params string[] keys)
        {
            Time.deltaTime = deltaTime;
            Input.keys = keys;
            IEnumerator[] resuming = coroutines.ToArray();
            foreach (GameObject go in scene.ToArray())
            {
                if (!go.activeSelf) continue;
                foreach (Component c in go.components.ToArray())
                {
                    MonoBehaviour b = c as MonoBehaviour;
                    if (b == null) continue;
                    if (!b.started) { b.started = true; b.call("Start"); }
                    b.call("Update");
                }
            }
            foreach (IEnumerator r in resuming)
            {
                if (!r.MoveNext()) coroutines.Remove(r);
            }
        }

        // Empties the scene, for a host that starts again.
        public static void Clear()
        {
            scene.Clear();
            coroutines.Clear();
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        internal static string[] keys = new string[0];

        // True only in the frame its key was pressed.
        public static bool GetKeyDown(string name) { return System.Array.IndexOf(keys, name) >= 0; }
    }
}
