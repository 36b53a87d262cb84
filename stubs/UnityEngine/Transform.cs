// Stand-in for Unity's engine: Transform and RectTransform (hierarchy; world pose = parents' position, rotation, scale).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps a parent and child tree in which only the local pose is stored, and works out each
    /// world position, rotation and lossy scale on every read by walking up the parents with plain
    /// quaternion math; SetParent keeps the world pose by default and then has Engine refresh the
    /// moved subtree.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        internal Vector3 localPositionField;
        internal Quaternion localRotationField = new Quaternion(0f, 0f, 0f, 1f);
        internal Vector3 localScaleField = new Vector3(1f, 1f, 1f);
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        internal Transform() { }

        // --- hierarchy ---
        public Transform parent
        {
            get => parentTransform;
            set => SetParent(value, true);
        }

        public void SetParent(Transform parent) => SetParent(parent, true);

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == parentTransform) return;
            for (Transform t = parent; t != null; t = t.parentTransform)
                if (t == this) return; // cannot become its own descendant
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scale = lossyScale;
            parentTransform?.children.Remove(this);
            parentTransform = parent;
            parent?.children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = parent == null ? new Vector3(1f, 1f, 1f) : parent.lossyScale;
                localScaleField = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            if (go != null && !go.destroyed) Engine.RefreshSubtree(go);
        }

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            // Unity throws a UnityException with this same message, but this stub throws
            // IndexOutOfRangeException, so code that catches one type will not catch the other.
            if (index < 0 || index >= children.Count) throw new IndexOutOfRangeException("Transform child out of bounds");
            return children[index];
        }

        /// <summary>A child by name, or by path "A/B" below this transform (inactive ones too).</summary>
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (Transform c in t.children)
                    if (c.gameObject.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

        // --- local pose ---
        public Vector3 localPosition
        {
            get => localPositionField;
            set => localPositionField = value;
        }

        public Vector3 localScale
        {
            get => localScaleField;
            set => localScaleField = value;
        }

        public Vector3 localEulerAngles
        {
            get => localRotationField.eulerAngles;
            set => localRotationField = Quaternion.Euler(value);
        }

        // --- world pose ---
        public Vector3 position
        {
            get => parentTransform == null ? localPositionField : parentTransform.TransformPoint(localPositionField);
            set => localPositionField = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotationField : Mul(parentTransform.rotation, localRotationField);
            set => localRotationField = Normalize(parentTransform == null ? value : Mul(Inv(parentTransform.rotation), value));
        }

        public Vector3 lossyScale
        {
            get
            {
                if (parentTransform == null) return localScaleField;
                Vector3 p = parentTransform.lossyScale;
                return new Vector3(p.x * localScaleField.x, p.y * localScaleField.y, p.z * localScaleField.z);
            }
        }

        public Vector3 up
        {
            get => Rot(rotation, new Vector3(0f, 1f, 0f));
            set => rotation = FromTo(new Vector3(0f, 1f, 0f), value);
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 s = localScaleField;
            Vector3 q = Rot(localRotationField, new Vector3(p.x * s.x, p.y * s.y, p.z * s.z)) + localPositionField;
            return parentTransform == null ? q : parentTransform.TransformPoint(q);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 local = parentTransform == null ? p : parentTransform.InverseTransformPoint(p);
            Vector3 d = Rot(Inv(localRotationField), local - localPositionField);
            Vector3 s = localScaleField;
            return new Vector3(Div(d.x, s.x), Div(d.y, s.y), Div(d.z, s.z));
        }

        public Vector3 TransformDirection(Vector3 d) => Rot(rotation, d);

        // --- moving ---
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = AxisAngle(axis, angle);
            position = point + Rot(q, position - point);
            rotation = Mul(q, rotation);
        }

        // --- quaternion helpers (plain math on x, y, z, w) ---
        static float Div(float a, float b) => b == 0f ? 0f : a / b;

        internal static Quaternion Mul(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
            a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        internal static Quaternion Inv(Quaternion q)
        {
            float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
            if (n == 0f) return new Quaternion(0f, 0f, 0f, 1f);
            return new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n);
        }

        static Quaternion Normalize(Quaternion q)
        {
            float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            if (n == 0f) return new Quaternion(0f, 0f, 0f, 1f);
            return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
        }

        internal static Vector3 Rot(Quaternion q, Vector3 v)
        {
            // v' = v + 2w(u x v) + 2u x (u x v), u = (x, y, z)
            float tx = 2f * (q.y * v.z - q.z * v.y);
            float ty = 2f * (q.z * v.x - q.x * v.z);
            float tz = 2f * (q.x * v.y - q.y * v.x);
            return new Vector3(
                v.x + q.w * tx + (q.y * tz - q.z * ty),
                v.y + q.w * ty + (q.z * tx - q.x * tz),
                v.z + q.w * tz + (q.x * ty - q.y * tx));
        }

        internal static Quaternion AxisAngle(Vector3 axis, float degrees)
        {
            float len = (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
            if (len == 0f) return new Quaternion(0f, 0f, 0f, 1f);
            double half = degrees * Math.PI / 360.0;
            float s = (float)Math.Sin(half) / len;
            return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
        }

        static Quaternion FromTo(Vector3 from, Vector3 to)
        {
            float len = (float)Math.Sqrt(to.x * to.x + to.y * to.y + to.z * to.z);
            if (len == 0f) return new Quaternion(0f, 0f, 0f, 1f);
            to = new Vector3(to.x / len, to.y / len, to.z / len);
            float dot = from.x * to.x + from.y * to.y + from.z * to.z;
            if (dot < -0.999999f) return new Quaternion(0f, 0f, 1f, 0f); // half turn about z (from is up or right)
            Vector3 c = new Vector3(from.y * to.z - from.z * to.y, from.z * to.x - from.x * to.z, from.x * to.y - from.y * to.x);
            return Normalize(new Quaternion(c.x, c.y, c.z, 1f + dot));
        }
    }

    /// <summary>A UI transform; anchoredPosition is its local x, y (anchors and pivot at the centre).</summary>
    public sealed class RectTransform : Transform
    {
        internal RectTransform() { }

        public Vector2 anchoredPosition
        {
            get => new Vector2(localPositionField.x, localPositionField.y);
            set => localPositionField = new Vector3(value.x, value.y, localPositionField.z);
        }
    }
}
