// Stand-in for the Unity engine (not Unity itself): box colliders and point casts. A box is
// centred on its object's position; Host checks overlaps after each frame's Updates for triggers.
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Holds(Vector2 point) =>
            Mathf.Abs(point.x - transform.position.x) <= size.x / 2 && Mathf.Abs(point.y - transform.position.y) <= size.y / 2;

        internal bool Overlaps(Collider2D other) =>
            Mathf.Abs(transform.position.x - other.transform.position.x) < (size.x + other.size.x) / 2
            && Mathf.Abs(transform.position.y - other.transform.position.y) < (size.y + other.size.y) / 2;
    }

    public class BoxCollider2D : Collider2D { }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        /// <summary>With direction zero: the enabled colliders whose box holds the point, lowest z first.</summary>
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction) =>
            Host.Colliders().Where(c => c.Holds(origin)).OrderBy(c => c.transform.position.z)
                .Select(c => new RaycastHit2D { collider = c }).ToArray();

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) =>
            RaycastAll(origin, direction).FirstOrDefault();
    }
}
