// Stand-in for Unity's 2D physics: colliders, Rigidbody2D and the trigger messages from overlapping collider shapes (no dynamics).
using System.Collections.Generic;
using Clipper2Lib;

namespace UnityEngine
{
    public static class Physics2D
    {
        private static Dictionary<(int, int), (Collider2D a, Collider2D b)> contacts = new Dictionary<(int, int), (Collider2D, Collider2D)>();

        internal static void ResetContacts() => contacts.Clear();

        /// <summary>
        /// Run by the host after each FixedUpdate step: enabled colliders on active objects whose world
        /// shapes overlap, one of them a trigger, get OnTriggerEnter2D, then Stay2D each step, and
        /// OnTriggerExit2D once they part (or one is disabled). As in Unity, at least one of the two
        /// is attached to a Rigidbody2D, and not both to the same one.
        /// </summary>
        internal static void RunTriggerPass()
        {
            var colliders = new List<Collider2D>();
            foreach (var go in EngineHost.SceneObjects())
            {
                if (go.activeInHierarchy)
                {
                    foreach (var component in go.components)
                    {
                        if (component is Collider2D c && !c.destroyed && c.enabled)
                            colliders.Add(c);
                    }
                }
            }

            var now = new Dictionary<(int, int), (Collider2D a, Collider2D b)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    // Unequal bodies: one may be missing, not both, and they are not the same one.
                    if ((a.isTrigger || b.isTrigger) && a.GetComponentInParent<Rigidbody2D>() != b.GetComponentInParent<Rigidbody2D>()
                        && Overlap(a.bounds, b.bounds) && Clipper.Intersect(a.WorldPaths(), b.WorldPaths(), FillRule.NonZero).Count > 0)
                        now[Key(a, b)] = (a, b);
                }
            }

            var previous = contacts;
            contacts = now;
            foreach (var pair in now)
                Send(previous.ContainsKey(pair.Key) ? "OnTriggerStay2D" : "OnTriggerEnter2D", pair.Value.a, pair.Value.b);
            foreach (var pair in previous)
            {
                if (!now.ContainsKey(pair.Key))
                    Send("OnTriggerExit2D", pair.Value.a, pair.Value.b);
            }
        }

        internal static bool IsTouchingLayers(Collider2D collider, int layerMask)
        {
            foreach (var (a, b) in contacts.Values)
            {
                var other = a == collider ? b : b == collider ? a : null;
                if (other != null && (layerMask & (1 << other.gameObject.layer)) != 0)
                    return true;
            }
            return false;
        }

        private static (int, int) Key(Collider2D a, Collider2D b) =>
            a.GetInstanceID() < b.GetInstanceID() ? (a.GetInstanceID(), b.GetInstanceID()) : (b.GetInstanceID(), a.GetInstanceID());

        private static bool Overlap(Bounds a, Bounds b) =>
            a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y;

        /// <summary>Both sides hear of it; as in Unity, disabled scripts get the message too.</summary>
        private static void Send(string message, Collider2D a, Collider2D b)
        {
            SendTo(message, a, b);
            SendTo(message, b, a);
        }

        private static void SendTo(string message, Collider2D self, Collider2D other)
        {
            if (self.destroyed)
                return;
            foreach (var component in self.gameObject.components.ToArray())
            {
                if (component is MonoBehaviour mb && !mb.destroyed && self.gameObject.activeInHierarchy)
                    EngineHost.SendMessage(mb, message, other);
            }
        }
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }

        /// <summary>World space; empty when the collider is disabled or its object inactive, as in Unity.</summary>
        public Bounds bounds => enabled && gameObject.activeInHierarchy ? ComputeBounds() : new Bounds();

        protected abstract Bounds ComputeBounds();

        /// <summary>The collider's shape in world space.</summary>
        internal abstract PathsD WorldPaths();

        /// <summary>Answers from the trigger contacts of the last physics step.</summary>
        public bool IsTouchingLayers(int layerMask) => Physics2D.IsTouchingLayers(this, layerMask);
    }

    public class PolygonCollider2D : Collider2D
    {
        private readonly List<Vector2[]> paths = new List<Vector2[]>();

        /// <summary>The first path; setting it makes it the only one.</summary>
        public Vector2[] points
        {
            get => paths.Count > 0 ? (Vector2[])paths[0].Clone() : new Vector2[0];
            set
            {
                paths.Clear();
                paths.Add((Vector2[])value.Clone());
            }
        }

        public int pathCount => paths.Count;

        public Vector2[] GetPath(int index) => (Vector2[])paths[index].Clone();

        public int GetTotalPointCount()
        {
            int count = 0;
            foreach (var path in paths)
                count += path.Length;
            return count;
        }

        internal override PathsD WorldPaths()
        {
            var world = new PathsD();
            foreach (var path in paths)
            {
                var worldPath = new PathD();
                foreach (var point in path)
                {
                    var p = transform.TransformPoint(point);
                    worldPath.Add(new PointD(p.x, p.y));
                }
                world.Add(worldPath);
            }
            return world;
        }

        protected override Bounds ComputeBounds()
        {
            Vector3 min = transform.position, max = min;
            bool first = true;
            foreach (var path in paths)
            {
                foreach (var point in path)
                {
                    var p = transform.TransformPoint(point);
                    min = first ? p : new Vector3(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y), Mathf.Min(min.z, p.z));
                    max = first ? p : new Vector3(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y), Mathf.Max(max.z, p.z));
                    first = false;
                }
            }
            return new Bounds((min + max) * 0.5f, max - min);
        }
    }

    /// <summary>Position and rotation are the transform's; the velocities are only held (nothing moves it).</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public float angularVelocity { get; set; }

        public Vector2 position
        {
            get => transform.position;
            set => transform.position = new Vector3(value.x, value.y, transform.position.z);
        }

        /// <summary>Degrees around z.</summary>
        public float rotation
        {
            get => transform.eulerAngles.z;
            set
            {
                var euler = transform.eulerAngles;
                transform.eulerAngles = new Vector3(euler.x, euler.y, value);
            }
        }
    }
}
