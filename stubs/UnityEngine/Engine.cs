// Stand-in for the Unity engine's player loop: loads components, sends the host's messages by
// reflection, runs frames with one physics step each (triggers, NavMeshAgent steering), coroutines
// and Invoke. Engine.Frame and Engine.Reset are the stand-in's own calls, for the example and tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> all = new List<Component>();
        internal static readonly List<Component> pending = new List<Component>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<Routine> invokes = new List<Routine>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool live;
        static int frame;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public string method;
            public float wakeAt;
            public int frame;
        }

        /// <summary>Clears the scene, input, time and the stored preferences.</summary>
        public static void Reset()
        {
            objects.Clear(); all.Clear(); pending.Clear(); destroyQueue.Clear();
            routines.Clear(); invokes.Clear(); touching.Clear();
            live = false;
            Time.Reset();
            Input.Reset();
            PlayerPrefs.DeleteAll();
            Random.InitState(0);
            Cursor.visible = true;
            Cursor.lockState = CursorLockMode.None;
            Application.loadedLevelName = Application.openedURL = null;
        }

        /// <summary>Loads what was added: Awake, then Main, then OnEnable, on active objects.
        /// Until the first load a scene is being built; after it, new components load at once.</summary>
        public static void Load()
        {
            live = true;
            for (int i = 0; i < pending.Count; i++)
            {
                var c = pending[i];
                if (c.destroyed || !c.gameObject.activeSelf) continue;
                pending.RemoveAt(i);
                i = -1;
                c.loaded = true;
                Send(c, "Awake");
                Send(c, "Main");
                if (c is Behaviour b && b.enabled && !c.destroyed && c.gameObject.activeSelf) Send(c, "OnEnable");
            }
        }

        internal static void LoadIfLive()
        {
            if (live) Load();
        }

        /// <summary>One frame of the given seconds with these keys and buttons held.</summary>
        public static void Frame(float seconds, params KeyCode[] held)
        {
            frame++;
            Input.Hold(held);
            Load();
            foreach (var b in Running().Where(b => !b.started))
            {
                b.started = true;
                if (Send(b, "Start") is IEnumerator steps) b.StartCoroutine(steps);
            }
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            if (Time.timeScale > 0)
            {
                foreach (var b in Running()) Send(b, "FixedUpdate");
                foreach (var agent in all.OfType<NavMeshAgent>().Where(Runs)) agent.Step(Time.deltaTime);
                Triggers();
            }
            foreach (var b in Running()) Send(b, "Update");
            foreach (var r in routines.ToArray())
                if (r.frame < frame && Time.time >= r.wakeAt && Runs(r.owner))
                {
                    routines.Remove(r);
                    Resume(r);
                }
            foreach (var r in invokes.Where(r => Time.time >= r.wakeAt).ToArray())
            {
                invokes.Remove(r);
                if (!r.owner.destroyed) Send(r.owner, r.method);
            }
            foreach (var b in Running()) Send(b, "LateUpdate");
            foreach (var o in destroyQueue.ToArray()) Remove(o);
            destroyQueue.Clear();
            Input.ClearAxes();
        }

        /// <summary>Frames of 0.1 s (the last one shorter) for the given seconds.</summary>
        public static void Run(float seconds, params KeyCode[] held)
        {
            for (; seconds > 0.0001f; seconds -= 0.1f) Frame(Math.Min(0.1f, seconds), held);
        }

        static bool Runs(Behaviour b) => b.loaded && !b.destroyed && b.enabled && b.gameObject.activeSelf;

        static MonoBehaviour[] Running() => all.OfType<MonoBehaviour>().Where(Runs).ToArray();

        internal static void Resume(Routine r)
        {
            if (!r.steps.MoveNext()) return;
            r.frame = frame;
            r.wakeAt = Time.time + (r.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
            routines.Add(r);
        }

        /// <summary>Calls the named message, public or not, when the component has it.</summary>
        internal static object Send(Component c, string message, params object[] args)
        {
            var key = (c.GetType(), message);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
            return method?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        static void Remove(Object o)
        {
            if (o.destroyed) return;
            o.destroyed = true;
            if (o is GameObject go)
            {
                objects.Remove(go);
                foreach (var c in go.components) c.destroyed = true;
            }
            else if (o is Component c) c.gameObject.components.Remove(c);
        }

        /// <summary>Every pair of enabled colliders on active objects, one a trigger, whose boxes
        /// overlap: Enter once, Stay while they overlap, Exit when they part or one goes away.</summary>
        static void Triggers()
        {
            var colliders = all.OfType<Collider>().Where(c => c.enabled && !c.destroyed && c.gameObject.activeSelf).ToArray();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && a.Overlaps(b)) now.Add((a, b));
                }
            foreach (var pair in now) Tell(pair, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach (var pair in touching.Where(p => !now.Contains(p))) Tell(pair, "OnTriggerExit");
            touching = now;
        }

        static void Tell((Collider a, Collider b) pair, string message)
        {
            foreach (var (self, other) in new[] { (pair.a, pair.b), (pair.b, pair.a) })
                if (!self.destroyed && self.gameObject.activeSelf)
                    foreach (var script in self.gameObject.components.OfType<MonoBehaviour>().Where(s => s.loaded).ToArray())
                        Send(script, message, other);
        }
    }
}
