// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform): plain objects that Engine loads and runs, no renderer.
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

        /// <summary>Done at the end of the frame, as in the engine.</summary>
        public static void Destroy(Object obj)
        {
            if (!(obj is null)) Engine.destroyQueue.Add(obj);
        }

        /// <summary>A copy of the object and its components' fields, loaded like a new object.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // A component passed in throws InvalidCastException here. Unity instead clones the
            // component's GameObject and returns the copied component.
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, activeSelf = source.activeSelf };
            foreach (var c in source.components.Where(c => !(c is Transform)))
                copy.Attach(c.Copy());
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.LoadIfLive();
            return copy;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        // As in the engine, a destroyed object equals null.
        public static bool operator ==(Object a, Object b)
        {
            bool noA = a is null || a.destroyed, noB = b is null || b.destroyed;
            return noA || noB ? noA && noB : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; internal set; } = true;
        public bool active => activeSelf;
        public Transform transform { get; }
        internal bool kept;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = Attach(new T());
            Engine.LoadIfLive();
            return c;
        }

        internal T Attach<T>(T c) where T : Component
        {
            c.gameObject = this;
            components.Add(c);
            Engine.all.Add(c);
            Engine.pending.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        /// <summary>By the component's type name; null when absent.</summary>
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

        public void SetActive(bool value)
        {
            if (value == activeSelf || destroyed) return;
            activeSelf = value;
            foreach (var b in components.OfType<Behaviour>().Where(b => b.loaded && b.enabled).ToArray())
                Engine.Send(b, value ? "OnEnable" : "OnDisable");
            if (value) Engine.LoadIfLive();
        }

        /// <summary>Active objects only.</summary>
        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

        /// <summary>
        /// An undefined tag gives an empty array here, unlike Unity, which throws a UnityException.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.objects.Where(o => o.tag == tag && o.activeSelf && !o.destroyed).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        internal bool loaded, started;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public Component GetComponent(string type) => gameObject.GetComponent(type);

        internal virtual Component Copy()
        {
            var copy = (Component)MemberwiseClone();
            copy.loaded = copy.started = false;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        bool enabledValue = true;

        /// <summary>OnEnable and OnDisable follow it on a loaded component of an active object.</summary>
        public bool enabled
        {
            get => enabledValue;
            set
            {
                if (value == enabledValue) return;
                enabledValue = value;
                if (loaded && !destroyed && gameObject.activeSelf) Engine.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs to its first yield at once, then on in the frames.</summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(new Engine.Routine { owner = this, steps = routine });

        public void Invoke(string methodName, float time) =>
            Engine.invokes.Add(new Engine.Routine { owner = this, method = methodName, wakeAt = Time.time + time });
    }

    /// <summary>No parenting: local values are the world values.</summary>
    public sealed class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localPosition { get => position; set => position = value; }
        public Quaternion localRotation { get => rotation; set => rotation = value; }
        public Vector3 forward => rotation * Vector3.forward;

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
        public void Translate(float x, float y, float z) => position = position + rotation * new Vector3(x, y, z);
        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
    }
}
