// Stand-in for Unity's player loop: the engine's part that runs the scripts. A scene load calls
// Awake on every behaviour; each frame then calls Start on the new ones, Update on all, the due
// InvokeRepeating calls, the components' own steps (Rigidbody2D, Animator), takes out destroyed
// objects and swaps in a scene that LoadScene asked for.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Seconds since the program started, as the frames have counted them.
        /// </summary>
        static float time;

        /// <summary>
        /// The objects of the loaded scene.
        /// </summary>
        public static readonly List<GameObject> objects = new List<GameObject>();

        class Repeating
        {
            public MonoBehaviour target;
            public string method;
            public float next, rate;
        }

        static readonly List<Repeating> repeating = new List<Repeating>();

        public static void Frame(float deltaTime)
        {
            time += deltaTime;
            foreach (var behaviour in All<MonoBehaviour>())
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
            foreach (var behaviour in All<MonoBehaviour>())
                Send(behaviour, "Update");
            foreach (var call in repeating.ToList())
                for (; call.next <= time; call.next += call.rate)
                    Send(call.target, call.method);
            foreach (var component in All<Component>())
                component.Step(deltaTime);
            objects.RemoveAll(o => o.destroyed);
            repeating.RemoveAll(r => r.target.gameObject.destroyed);
            SceneManager.Swap();
        }

        internal static void Repeat(MonoBehaviour target, string method, float delay, float rate) =>
            repeating.Add(new Repeating { target = target, method = method, next = time + delay, rate = rate });

        /// <summary>
        /// Empties the scene, then lets build lay out the next one and wakes its behaviours.
        /// </summary>
        internal static void Load(System.Action build)
        {
            objects.Clear();
            repeating.Clear();
            build();
            foreach (var behaviour in All<MonoBehaviour>())
                Send(behaviour, "Awake");
        }

        internal static void Send(GameObject target, string method)
        {
            foreach (var behaviour in target.components.OfType<MonoBehaviour>().ToList())
                Send(behaviour, method);
        }

        static void Send(MonoBehaviour target, string method) =>
            target.GetType()
                .GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(target, null);

        static List<T> All<T>() => objects.SelectMany(o => o.components.OfType<T>()).ToList();
    }
}
