// Stand-in for the Unity engine: objects, their parts and the physics the scripts in src/ call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed;
        }

        /// <summary>
        /// Puts an active copy of an object, every part with its fields, into the scene.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied here, unlike Unity, which also takes a component and
            // clones its object. The copy is always active here, while Unity's clone keeps the
            // original's active state.
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.components.Clear();
            foreach (var c in source.components)
            {
                var part = (Component)c.MemberwiseClone();
                part.gameObject = copy;
                copy.components.Add(part);
            }
            copy.transform = (Transform)copy.components[0];
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            // Only a whole GameObject can be destroyed here, whereas Unity also destroys a single
            // component.
            Host.doomed.Add((GameObject)obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    /// <summary>
    /// An object of the scene. One made inactive stands for a prefab: it gets no messages and Find
    /// does not see it.
    /// </summary>
    public sealed class GameObject : Object
    {
        public bool active = true;
        public string tag;
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var part = new T { gameObject = this };
            components.Add(part);
            return part;
        }

        public static GameObject Find(string name)
        {
            return Host.Live().FirstOrDefault(go => go.name == name);
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public void SendMessage(string methodName)
        {
            if (!Host.Send(this, methodName, null))
                Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
        public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }
        public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
        public Camera camera { get { return (Camera)GetComponent(typeof(Camera)); } }

        public Component GetComponent(Type type)
        {
            return gameObject.components.FirstOrDefault(type.IsInstanceOfType);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine)
        {
            // Returns nothing here, where Unity returns a Coroutine. As in Unity, the body still
            // runs at once up to its first yield.
            Host.Step(this, routine);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;
        public Quaternion rotation;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Material
    {
        public Texture mainTexture;
    }

    public class Animation : Behaviour
    {
        /// <summary>
        /// The clip that plays: the last one CrossFade was given.
        /// </summary>
        public string playing;
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name]
        {
            // An unknown clip name gets a new state here, where Unity returns null.
            get { return states.TryGetValue(name, out var state) ? state : states[name] = new AnimationState(); }
        }

        public void CrossFade(string animation)
        {
            playing = animation;
        }
    }

    public class AnimationState
    {
        public float speed = 1;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }

        public void Pause()
        {
            isPlaying = false;
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    /// <summary>
    /// A plain orthographic view: the screen shows orthographicSize units above and below the
    /// camera's position.
    /// </summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public Ray ScreenPointToRay(Vector3 position)
        {
            float unit = 2 * orthographicSize / Screen.height;
            var c = transform.position;
            // The ray always points along +z and ignores the camera's rotation, while Unity's
            // orthographic ray follows the camera's forward direction.
            var origin = new Vector3(c.x + (position.x - Screen.width / 2f) * unit, c.y + (position.y - Screen.height / 2f) * unit, c.z);
            return new Ray { origin = origin, direction = new Vector3(0, 0, 1) };
        }
    }

    /// <summary>
    /// A box of the given size around its object's position.
    /// </summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);

        static float[] Axes(Vector3 v)
        {
            return new[] { v.x, v.y, v.z };
        }

        internal bool Overlaps(Collider other)
        {
            float[] p = Axes(transform.position), q = Axes(other.transform.position), s = Axes(size), t = Axes(other.size);
            return Enumerable.Range(0, 3).All(i => Math.Abs(p[i] - q[i]) * 2 < s[i] + t[i]);
        }

        /// <summary>
        /// How far along the ray it meets the box, or infinity when it misses.
        /// </summary>
        internal float Distance(Ray ray)
        {
            float[] o = Axes(ray.origin), d = Axes(ray.direction), c = Axes(transform.position), s = Axes(size);
            float near = 0, far = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float low = c[i] - s[i] / 2, high = c[i] + s[i] / 2;
                if (d[i] == 0)
                {
                    if (o[i] < low || o[i] > high)
                        return float.PositiveInfinity;
                    continue;
                }
                float t1 = (low - o[i]) / d[i], t2 = (high - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far ? near : float.PositiveInfinity;
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float nearest = float.PositiveInfinity;
            foreach (var c in Host.Live().SelectMany(go => go.components.OfType<Collider>()))
            {
                float distance = c.Distance(ray);
                if (distance < nearest)
                {
                    nearest = distance;
                    hitInfo.transform = c.transform;
                }
            }
            return hitInfo.transform != null;
        }
    }
}
