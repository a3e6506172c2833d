// Stand-in for the Unity engine (not available here): axis-aligned box colliders, the raycast and
// the trigger contacts that Engine.Frame reports.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
    }

    /// <summary>An axis-aligned box at its object's position.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        /// <summary>
        /// The box ignores its object's rotation and scale, unlike Unity, where a BoxCollider turns
        /// and scales with its transform.
        /// </summary>
        Vector3 Min => transform.position + center - size * 0.5f;
        Vector3 Max => transform.position + center + size * 0.5f;

        /// <summary>Strictly: boxes that only touch do not overlap.</summary>
        internal bool Overlaps(BoxCollider other)
        {
            Vector3 min = Min, max = Max, otherMin = other.Min, otherMax = other.Max;
            return min.x < otherMax.x && otherMin.x < max.x && min.y < otherMax.y && otherMin.y < max.y && min.z < otherMax.z && otherMin.z < max.z;
        }

        /// <summary>Where a ray from outside the box enters it.</summary>
        internal bool Hit(Vector3 origin, Vector3 direction, out float distance)
        {
            Vector3 min = Min, max = Max;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            bool hit = Slab(origin.x, direction.x, min.x, max.x, ref near, ref far)
                && Slab(origin.y, direction.y, min.y, max.y, ref near, ref far)
                && Slab(origin.z, direction.z, min.z, max.z, ref near, ref far);
            distance = near;
            return hit && near >= 0;
        }

        static bool Slab(float origin, float direction, float min, float max, ref float near, ref float far)
        {
            if (direction == 0) return origin >= min && origin <= max;
            float first = (min - origin) / direction, second = (max - origin) / direction;
            near = Math.Max(near, Math.Min(first, second));
            far = Math.Min(far, Math.Max(first, second));
            return near <= far;
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        /// <summary>The nearest active collider (triggers too) on a layer in the mask.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            float nearest = maxDistance;
            foreach (BoxCollider box in Engine.Colliders().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0))
            {
                if (box.Hit(origin, direction.normalized, out float distance) && distance <= nearest)
                {
                    nearest = distance;
                    hitInfo.collider = box;
                }
            }
            return hitInfo.collider != null;
        }
    }
}
