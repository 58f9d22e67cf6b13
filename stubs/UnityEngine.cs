// Stand-in for Unity's UnityEngine: the objects, components and values that the scripts in src/
// use, and no more. Engine.cs beside this file is the frame loop that runs them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Keeps a field out of the Inspector; there is no Inspector here.
    /// </summary>
    public class HideInInspector : Attribute { }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    /// <summary>
    /// An object of the loaded scene; it joins the scene when it is made.
    /// </summary>
    public class GameObject
    {
        public string name;
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>
        /// Takes the object out of the scene once the current frame is over.
        /// </summary>
        public static void Destroy(GameObject obj) => obj.destroyed = true;

        /// <summary>
        /// The engine's own work on this component in each frame.
        /// </summary>
        internal virtual void Step(float deltaTime) { }
    }

    /// <summary>
    /// Position in the world; children set with SetParent move along with it until detached.
    /// </summary>
    public class Transform : Component
    {
        Vector3 worldPosition;
        readonly List<Transform> children = new List<Transform>();
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get => worldPosition;
            set
            {
                foreach (var child in children)
                    child.position += value - worldPosition;
                worldPosition = value;
            }
        }

        public void SetParent(Transform parent) => parent.children.Add(this);

        public void DetachChildren() => children.Clear();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// Unity's log, which is not the screen: it goes to standard error.
        /// </summary>
        public static void print(object message) => Console.Error.WriteLine(message);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.Repeat(this, methodName, time, repeatRate);
    }

    /// <summary>
    /// Its velocity moves its object's Transform each frame.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        internal override void Step(float deltaTime) =>
            transform.position += new Vector3(velocity.x * deltaTime, velocity.y * deltaTime, 0);
    }

    /// <summary>
    /// Keeps bool parameters. The clips and their events are assets, so the scene sets them with
    /// AddClipEvent: the method is called on the object's behaviours once the parameter has been
    /// true for the clip's length, and again each time it turns true.
    /// </summary>
    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly List<ClipEvent> clipEvents = new List<ClipEvent>();

        class ClipEvent
        {
            public string parameter, method;
            public float length, played;
            public bool fired;
        }

        public void SetBool(string name, bool value) => bools[name] = value;

        public void AddClipEvent(string parameter, float length, string method) =>
            clipEvents.Add(new ClipEvent { parameter = parameter, length = length, method = method });

        internal override void Step(float deltaTime)
        {
            foreach (var clip in clipEvents)
            {
                if (!bools.GetValueOrDefault(clip.parameter))
                {
                    clip.played = 0;
                    clip.fired = false;
                    continue;
                }
                clip.played += deltaTime;
                if (!clip.fired && clip.played >= clip.length)
                {
                    clip.fired = true;
                    Engine.Send(gameObject, clip.method);
                }
            }
        }
    }

    /// <summary>
    /// A sound; there are no speakers here, so playing and pausing make no sound.
    /// </summary>
    public class AudioSource : Component
    {
        public void Play() { }

        public void Pause() { }
    }
}
