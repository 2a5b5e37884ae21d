// Stand-in for the Unity engine's built-in components: colliders as boxes, Rigidbody, NavMeshAgent,
// Animation, audio, lights, camera, renderers and canvas. Nothing is drawn or heard: each keeps the
// state that the scripts set and read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum PlayMode { StopSameLayer, StopAll }

    /// <summary>A box of one unit around the object's position.</summary>
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        internal virtual Vector3 Center => transform.position;
        internal virtual Vector3 Size => Vector3.one;

        internal bool Overlaps(Collider other)
        {
            Vector3 d = Center - other.Center, s = (Size + other.Size) * 0.5f;
            return Math.Abs(d.x) < s.x && Math.Abs(d.y) < s.y && Math.Abs(d.z) < s.z;
        }

        /// <summary>The distance at which the ray enters the box, or -1; a box holding the origin is not hit.</summary>
        internal float Entry(Vector3 origin, Vector3 direction)
        {
            float near = 0, far = float.MaxValue;
            Vector3 c = Center, h = Size * 0.5f;
            float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
            float[] min = { c.x - h.x, c.y - h.y, c.z - h.z }, max = { c.x + h.x, c.y + h.y, c.z + h.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-9f)
                {
                    if (o[i] <= min[i] || o[i] >= max[i]) return -1;
                    continue;
                }
                float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near > 0 && near <= far ? near : -1;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        internal override Vector3 Center => transform.position + center;
        internal override Vector3 Size => size;
    }

    public class CharacterController : Collider
    {
    }

    public static class Physics
    {
        /// <summary>The nearest enabled, non-trigger collider that the ray enters.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
        {
            hit = new RaycastHit { distance = float.MaxValue };
            var dir = direction.normalized;
            // Trigger colliders are skipped here, unlike Unity, whose raycasts hit triggers by
            // default.
            foreach (var c in Engine.all.OfType<Collider>().Where(c => c.enabled && !c.isTrigger && !c.destroyed && c.gameObject.activeSelf))
            {
                float t = c.Entry(origin, dir);
                if (t >= 0 && t < hit.distance) hit = new RaycastHit { collider = c, distance = t, point = origin + dir * t };
            }
            return !(hit.collider is null);
        }

        public static bool Raycast(Ray ray, out RaycastHit hit) => Raycast(ray.origin, ray.direction, out hit);
    }

    public class Rigidbody : Component
    {
        public float mass = 1;
        public Vector3 velocity, angularVelocity;

        public void AddForce(Vector3 force) => velocity = velocity + force * (Time.fixedDeltaTime / mass);
        /// <summary>
        /// Torque is divided by mass here; Unity divides it by the inertia tensor.
        /// </summary>
        public void AddTorque(Vector3 torque) => angularVelocity = angularVelocity + torque * (Time.fixedDeltaTime / mass);
    }

    /// <summary>Moves its object straight toward the destination at speed each physics step; no path finding.</summary>
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        bool going;
        Vector3 target;

        public Vector3 destination
        {
            get => going ? target : transform.position;
            set { target = value; going = true; }
        }

        internal void Step(float seconds)
        {
            if (!going) return;
            var way = target - transform.position;
            float step = speed * seconds;
            transform.position = way.magnitude <= step ? target : transform.position + way.normalized * step;
        }
    }

    public class AnimationState
    {
        public float speed = 1;
    }

    /// <summary>Clips have no data and never end: the last one played is the one playing.</summary>
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;

        /// <summary>
        /// Any name gives a state here, unlike Unity, which gives null for a clip the component
        /// does not have.
        /// </summary>
        public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState();

        public bool Play(string animation, PlayMode mode = PlayMode.StopSameLayer)
        {
            playing = animation;
            return true;
        }

        public void CrossFade(string animation, float fadeLength) => playing = animation;
        public bool IsPlaying(string name) => playing == name;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying;
        float volumeValue = 1;

        public float volume { get => volumeValue; set => volumeValue = Math.Clamp(value, 0, 1); }
        /// <summary>
        /// isPlaying never turns false again here, unlike Unity, where it becomes false when the
        /// clip ends or the source is stopped.
        /// </summary>
        public void Play() => isPlaying = enabled;
        public void PlayOneShot(AudioClip clip) => isPlaying = enabled;
    }

    public class AudioListener : Behaviour
    {
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
        public float range = 10;
        public float spotAngle = 30;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
    }

    public class Canvas : Behaviour
    {
    }

    public class Material
    {
        public readonly HashSet<string> keywords = new HashSet<string>();
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public void EnableKeyword(string keyword) => keywords.Add(keyword);
        public void SetColor(string name, Color color) => colors[name] = color;
        public Color GetColor(string name) => colors.TryGetValue(name, out var c) ? c : default;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class MeshRenderer : Renderer
    {
    }
}
