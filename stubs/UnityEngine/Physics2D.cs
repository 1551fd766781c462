// Stand-in for the Unity engine: a simple 2D physics of axis-aligned boxes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;
    }

    // Each collider covers an axis-aligned box about its object's position.
    public abstract class Collider2D : Component
    {
        public bool isTrigger;
        public Vector2 offset;
        internal abstract Vector2 min { get; }
        internal abstract Vector2 max { get; }
        /// <summary>
        /// The box ignores the object's scale and rotation, which Unity applies to its colliders.
        /// </summary>
        internal Vector2 at => (Vector2)transform.position + offset;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        internal override Vector2 min => at - size * 0.5f;
        internal override Vector2 max => at + size * 0.5f;
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override Vector2 min => at - new Vector2(radius, radius);
        internal override Vector2 max => at + new Vector2(radius, radius);
    }

    public class EdgeCollider2D : Collider2D
    {
        public Vector2[] points = { new Vector2(-0.5f, 0), new Vector2(0.5f, 0) };
        internal override Vector2 min => at + new Vector2(points.Min(p => p.x), points.Min(p => p.y));
        internal override Vector2 max => at + new Vector2(points.Max(p => p.x), points.Max(p => p.y));
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        /// <summary>
        /// Gravity is fixed at -9.81 here; in Unity, Physics2D.gravity starts at (0, -9.81) but can
        /// be changed.
        /// </summary>
        const float gravity = -9.81f, skin = 0.0001f;
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        static List<T> Live<T>() => GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToList();

        static bool Overlaps(Collider2D a, Collider2D b) =>
            a.min.x < b.max.x - skin && b.min.x < a.max.x - skin && a.min.y < b.max.y - skin && b.min.y < a.max.y - skin;

        // Moves the bodies, stops solid ones against solid colliders without a body, then sends OnTriggerEnter2D.
        internal static void Step(float dt)
        {
            var colliders = Live<Collider2D>();
            // Bodies are stopped only by colliders without a Rigidbody2D, so two bodies pass
            // through each other, unlike in Unity.
            var walls = colliders.Where(c => !c.isTrigger && c.GetComponent<Rigidbody2D>() == null).ToList();
            foreach (var rb in Live<Rigidbody2D>())
            {
                rb.velocity.y += gravity * rb.gravityScale * dt;
                var body = rb.GetComponent<Collider2D>();
                var solid = body != null && !body.isTrigger;
                rb.transform.position += new Vector3(0, rb.velocity.y * dt, 0);
                foreach (var w in walls.Where(w => solid && Overlaps(body, w)))
                {
                    rb.transform.position += new Vector3(0, rb.velocity.y > 0 ? w.min.y - body.max.y : w.max.y - body.min.y, 0);
                    rb.velocity.y = 0;
                }
                rb.transform.position += new Vector3(rb.velocity.x * dt, 0, 0);
                foreach (var w in walls.Where(w => solid && Overlaps(body, w)))
                {
                    rb.transform.position += new Vector3(rb.velocity.x > 0 ? w.min.x - body.max.x : w.max.x - body.min.x, 0, 0);
                    rb.velocity.x = 0;
                }
            }
            var now = new HashSet<(Collider2D, Collider2D)>();
            foreach (var a in colliders)
                foreach (var b in colliders)
                    if (a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger) && Overlaps(a, b)) now.Add((a, b));
            // Only OnTriggerEnter2D is sent; Unity also sends OnTriggerStay2D, OnTriggerExit2D and
            // the OnCollision messages.
            foreach (var (a, b) in now.Where(p => !touching.Contains(p)))
                if (!a.destroyed && !b.destroyed) a.gameObject.Send("OnTriggerEnter2D", b);
            touching = now;
        }

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            var hit = new RaycastHit2D();
            float nearest = float.MaxValue;
            foreach (var c in Live<Collider2D>())
            {
                float near = 0, far = distance;
                if (Slab(origin.x, direction.x, c.min.x, c.max.x, ref near, ref far) && Slab(origin.y, direction.y, c.min.y, c.max.y, ref near, ref far) && near < nearest)
                {
                    nearest = near;
                    hit.collider = c;
                }
            }
            return hit;
        }

        // Narrows [near, far] along the ray to where it lies between min and max on one axis.
        static bool Slab(float origin, float direction, float min, float max, ref float near, ref float far)
        {
            if (direction == 0) return origin >= min && origin <= max && near <= far;
            float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
            near = Math.Max(near, Math.Min(t1, t2));
            far = Math.Min(far, Math.Max(t1, t2));
            return near <= far;
        }

        public static Collider2D OverlapCircle(Vector2 point, float radius, LayerMask layerMask)
        {
            foreach (var c in Live<Collider2D>().Where(c => (layerMask.value & 1 << c.gameObject.layer) != 0))
            {
                float dx = Distance(point.x, c.min.x, c.max.x), dy = Distance(point.y, c.min.y, c.max.y);
                if (dx * dx + dy * dy <= radius * radius) return c;
            }
            return null;
        }

        static float Distance(float p, float min, float max) => Math.Max(Math.Max(min - p, p - max), 0);
    }
}
