// Stand-in for UnityEngine.Physics: queries against the colliders' spheres; nothing is simulated.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Only Raycast and OverlapSphere of Unity's queries, and none takes a trigger-interaction
    /// argument.
    /// </summary>
    public class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);
        public const int AllLayers = ~0;

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            return Cast(ray, distance, layerMask, out hitInfo);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            return Cast(new Ray(origin, direction), distance, layerMask, out hitInfo);
        }

        public static bool Raycast(Ray ray, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            RaycastHit hit;
            return Cast(ray, distance, layerMask, out hit);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            RaycastHit hit;
            return Cast(new Ray(origin, direction), distance, layerMask, out hit);
        }

        /// <summary>The colliders whose spheres touch the sphere.</summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers)
        {
            return Colliders(layerMask).FindAll(c => Vector3.Distance(c.transform.position, position) <= radius + c.Radius).ToArray();
        }

        /// <summary>The nearest sphere the ray enters within the distance; a ray starting inside a sphere does not hit it.</summary>
        private static bool Cast(Ray ray, float distance, int layerMask, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float best = distance;
            bool hit = false;
            foreach (Collider c in Colliders(layerMask))
            {
                Vector3 center = c.transform.position, toCenter = center - ray.origin;
                float along = Vector3.Dot(toCenter, ray.direction);
                float miss = toCenter.sqrMagnitude - along * along, r2 = c.Radius * c.Radius;
                if (miss > r2) { continue; }
                float t = along - (float)Math.Sqrt(r2 - miss);
                if (t < 0f || t > best) { continue; }
                best = t;
                hit = true;
                Vector3 point = ray.GetPoint(t);
                hitInfo = new RaycastHit { point = point, normal = (point - center).normalized, distance = t, collider = c };
            }
            return hit;
        }

        private static List<Collider> Colliders(int layerMask)
        {
            List<Collider> found = new List<Collider>();
            foreach (GameObject go in Engine.objects)
            {
                if (go.destroyed || !go.inScene || (layerMask & (1 << go.layer)) == 0 || !go.activeInHierarchy) { continue; }
                foreach (Component c in go.components)
                {
                    Collider col = c as Collider;
                    if (col != null && col.enabled) { found.Add(col); }
                }
            }
            return found;
        }
    }
}
