// Stand-in for Unity's engine: 2D colliders and Rigidbody2D (plain axis-aligned trigger checks in the frame loop).
namespace UnityEngine
{
    public class Collider2D : Behaviour
    {

        /// <summary>The box this collider is checked as (unscaled).</summary>
        internal virtual Vector2 BoxSize => new Vector2(1f, 1f);
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);
        internal override Vector2 BoxSize => size;
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    /// <summary>Checked as a box of its size (not part of Unity's API; default 1 x 1).</summary>
    public class PolygonCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);
        internal override Vector2 BoxSize => size;
    }

    /// <summary>Not simulated means its colliders are off.</summary>
    public class Rigidbody2D : Component
    {
        public bool simulated = true;
    }
}
