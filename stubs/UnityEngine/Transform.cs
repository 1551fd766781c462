// Stand-in for the Unity engine: transforms and the vector maths the scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        Transform _parent;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition, localEulerAngles, localScale = new Vector3(1, 1, 1);

        // Changing the parent keeps the world position and rotation, as Unity does.
        public Transform parent
        {
            get => _parent;
            set
            {
                var p = position;
                var e = eulerAngles;
                _parent?.children.Remove(this);
                _parent = value;
                _parent?.children.Add(this);
                position = p;
                eulerAngles = e;
            }
        }

        public Transform root => _parent == null ? this : _parent.root;

        public Vector3 eulerAngles
        {
            // Adds angles axis by axis and leaves them unwrapped; Unity composes rotations and
            // reports angles from 0 to 360.
            get => _parent == null ? localEulerAngles : _parent.eulerAngles + localEulerAngles;
            set => localEulerAngles = _parent == null ? value : value - _parent.eulerAngles;
        }

        public Quaternion rotation => new Quaternion { eulerAngles = eulerAngles };

        public Vector3 position
        {
            // The parents' localScale is ignored here, while Unity scales the local position by
            // it.
            get => _parent == null ? localPosition : _parent.position + _parent.rotation * localPosition;
            set => localPosition = _parent == null ? value : _parent.rotation.Inverse(value - _parent.position);
        }

        public Vector3 right => rotation * Vector3.right;

        public void Translate(Vector3 translation) => position += rotation * translation;

        /// <summary>
        /// Adds to the world angles; Unity's Rotate turns about the object's local axes by default.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) => eulerAngles += new Vector3(xAngle, yAngle, zAngle);
    }

    public class RectTransform : Transform { }

    // Kept as Euler angles in degrees, applied about z, then x, then y.
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Vector3 operator *(Quaternion q, Vector3 v) => Turn(Turn(Turn(v, 2, q.eulerAngles.z), 0, q.eulerAngles.x), 1, q.eulerAngles.y);

        internal Vector3 Inverse(Vector3 v) => Turn(Turn(Turn(v, 1, -eulerAngles.y), 0, -eulerAngles.x), 2, -eulerAngles.z);

        static Vector3 Turn(Vector3 v, int axis, float degrees)
        {
            double r = degrees * Math.PI / 180;
            float c = (float)Math.Cos(r), s = (float)Math.Sin(r);
            if (axis == 0) return new Vector3(v.x, v.y * c - v.z * s, v.y * s + v.z * c);
            if (axis == 1) return new Vector3(v.x * c + v.z * s, v.y, v.z * c - v.x * s);
            return new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 up => new Vector2(0, 1);
        public static Vector2 down => new Vector2(0, -1);
        public static Vector2 left => new Vector2(-1, 0);
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp(t, 0f, 1f);

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var d = target - current;
            return d.magnitude <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / d.magnitude);
        }

        // A critically damped spring that reaches the target in about smoothTime.
        public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime)
        {
            float w = 2f / smoothTime, dt = Time.deltaTime, e = (float)Math.Exp(-w * dt);
            var d = current - target;
            var k = currentVelocity + d * w;
            currentVelocity = (currentVelocity - k * (w * dt)) * e;
            return target + (d + k * dt) * e;
        }
    }

    public static class Mathf
    {
        public const float Infinity = float.PositiveInfinity;
        public static float Abs(float f) => Math.Abs(f);
        public static float Sign(float f) => f >= 0f ? 1f : -1f;
        public static float Clamp(float value, float min, float max) => Math.Min(Math.Max(value, min), max);
    }
}
