// Stand-in for the Unity engine: values, maths, GUI and the services the scripts in src/ call.
// Fields marked "host" are set or read by the host: a test or the example.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
        }
    }

    public struct Quaternion
    {
        public static readonly Quaternion identity = new Quaternion();
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public static readonly Color white = new Color { r = 1, g = 1, b = 1, a = 1 };
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;

        public static float Sin(float f)
        {
            return (float)Math.Sin(f);
        }

        public static float Cos(float f)
        {
            return (float)Math.Cos(f);
        }

        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0, 1);
        }
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        /// <summary>
        /// From min up to, not including, max.
        /// </summary>
        public static int Range(int min, int max)
        {
            return source.Next(min, max);
        }

        /// <summary>
        /// From min to max, both included.
        /// </summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * (float)(source.Next(int.MaxValue) / (int.MaxValue - 1.0));
        }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Font : Object
    {
    }

    public class GUIStyle
    {
    }

    public class GUISkin
    {
        public Font font;
    }

    public static class GUI
    {
        public static readonly GUISkin skin = new GUISkin();
        public static Color color = Color.white;
        // host: the point clicked this frame, in GUI pixels, or null.
        public static Vector2? click;
        // host: what this frame's OnGUI drew, in order.
        public static readonly List<(Rect rect, string text, Color color)> drawn = new List<(Rect, string, Color)>();

        public static void Box(Rect position, string text, GUIStyle style)
        {
            drawn.Add((position, text, color));
        }

        public static bool Button(Rect position, string text)
        {
            drawn.Add((position, text, color));
            return click is Vector2 p && p.x >= position.x && p.x < position.x + position.width
                && p.y >= position.y && p.y < position.y + position.height;
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            drawn.Add((position, null, color));
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public enum TouchPhase
    {
        Began
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        // host: the keys released this frame, by name, and the keys held.
        public static readonly List<string> keysUp = new List<string>();
        public static readonly List<KeyCode> keysHeld = new List<KeyCode>();
        // host: this frame's touches.
        public static readonly List<Touch> touches = new List<Touch>();

        public static int touchCount
        {
            get { return touches.Count; }
        }

        public static bool GetKeyUp(string name)
        {
            return keysUp.Contains(name);
        }

        public static bool GetKey(KeyCode key)
        {
            return keysHeld.Contains(key);
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        internal static void Clear()
        {
            keysUp.Clear();
            keysHeld.Clear();
            touches.Clear();
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1;
    }

    public static class Screen
    {
        // host: the screen size in pixels.
        public static int width;
        public static int height;
    }

    public static class Application
    {
        // host: the level the last load brought in, whether Quit was called, the last URL opened,
        // and the streamed progress of each level (0 when unset).
        public static string loadedLevelName;
        public static bool quitCalled;
        public static string openedURL;
        public static readonly Dictionary<string, float> streamProgress = new Dictionary<string, float>();

        /// <summary>
        /// The level replaces the scene at the end of the frame.
        /// </summary>
        public static void LoadLevel(string name)
        {
            Host.levelToLoad = name;
        }

        public static void Quit()
        {
            quitCalled = true;
        }

        public static void OpenURL(string url)
        {
            openedURL = url;
        }

        public static float GetStreamProgressForLevel(string levelName)
        {
            return streamProgress.GetValueOrDefault(levelName);
        }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return values.GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
