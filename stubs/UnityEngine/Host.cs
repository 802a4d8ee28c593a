// Stand-in for the Unity engine: the host's part. It holds the scene and plays one frame at a time
// in the engine's order; a test or the example calls it where the engine would run by itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float at;
            public int frame;
        }

        public static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static string levelToLoad;
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static int frame;

        /// <summary>
        /// Empties the scene and puts the engine's own state back as it is at launch.
        /// </summary>
        public static void Reset()
        {
            scene.Clear();
            doomed.Clear();
            started.Clear();
            routines.Clear();
            touching.Clear();
            levelToLoad = null;
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            Input.Clear();
            PlayerPrefs.values.Clear();
            GUI.drawn.Clear();
            GUI.click = null;
            GUI.color = Color.white;
            AudioListener.pause = false;
            Application.quitCalled = false;
            Application.openedURL = Application.loadedLevelName = null;
            Application.streamProgress.Clear();
        }

        /// <summary>
        /// Plays one frame of the given length: Start, Update, coroutines, triggers, OnGUI (a script
        /// gets Update and OnGUI only once started), then what Destroy and LoadLevel asked for, and
        /// the frame's input is cleared.
        /// </summary>
        public static void Frame(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            var objects = Live();
            foreach (var b in Behaviours(objects))
                if (started.Add(b))
                    Call(b, "Start", null);
            foreach (var b in Behaviours(objects))
                if (started.Contains(b))
                    Call(b, "Update", null);
            foreach (var r in routines.ToList())
                if (r.frame < frame && r.at <= Time.time && r.owner.gameObject.active)
                {
                    routines.Remove(r);
                    Step(r.owner, r.body);
                }
            Triggers();
            GUI.drawn.Clear();
            foreach (var b in Behaviours(Live()))
                if (started.Contains(b))
                    Call(b, "OnGUI", null);
            EndFrame();
        }

        internal static List<GameObject> Live()
        {
            return scene.Where(go => go.active).ToList();
        }

        static IEnumerable<MonoBehaviour> Behaviours(List<GameObject> objects)
        {
            foreach (var go in objects)
                foreach (var b in go.components.OfType<MonoBehaviour>().ToList())
                    if (go.active && b.enabled)
                        yield return b;
        }

        /// <summary>
        /// Runs a coroutine up to its next yield and keeps it until its wait is over.
        /// </summary>
        internal static void Step(MonoBehaviour owner, IEnumerator body)
        {
            if (!body.MoveNext())
                return;
            var wait = body.Current as WaitForSeconds;
            routines.Add(new Routine { owner = owner, body = body, frame = frame, at = Time.time + (wait == null ? 0 : wait.seconds) });
        }

        /// <summary>
        /// Sends a message by name to every script of an active object; false when none has it.
        /// </summary>
        internal static bool Send(GameObject go, string name, object arg)
        {
            bool found = false;
            foreach (var b in go.components.OfType<MonoBehaviour>().ToList())
                if (go.active && Call(b, name, arg))
                    found = true;
            return found;
        }

        static bool Call(MonoBehaviour b, string name, object arg)
        {
            var method = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return false;
            var args = method.GetParameters().Length == 1 ? new[] { arg } : null;
            if (method.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
                Step(b, routine);
            return true;
        }

        static void Triggers()
        {
            var colliders = Live().SelectMany(go => go.components.OfType<Collider>()).ToList();
            var now = new HashSet<(Collider, Collider)>();
            foreach (var a in colliders)
                foreach (var b in colliders)
                    if (a != b && a.Overlaps(b))
                        now.Add((a, b));
            foreach (var (a, b) in now)
                if (!touching.Contains((a, b)))
                    Send(a.gameObject, "OnTriggerEnter", b);
            touching = now;
        }

        static void EndFrame()
        {
            bool load = levelToLoad != null;
            foreach (var go in scene)
                if (doomed.Contains(go) || (load && !go.kept))
                    go.destroyed = true;
            doomed.Clear();
            scene.RemoveAll(go => go.destroyed);
            routines.RemoveAll(r => r.owner.gameObject.destroyed);
            if (load)
            {
                Application.loadedLevelName = levelToLoad;
                levelToLoad = null;
                foreach (var go in scene.ToList())
                    Send(go, "OnLevelWasLoaded", null);
            }
            Input.Clear();
            GUI.click = null;
        }
    }
}
