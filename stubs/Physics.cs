// Stand-in for Unity's physics and camera: axis-aligned BoxCollider triggers (contacts are found
// in Engine.Step), Physics.Raycast against those boxes, and a perspective Camera.main.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        /// <summary>
        /// Bounds ignore rotation and scale here, unlike Unity, where a BoxCollider turns and
        /// scales with its transform.
        /// </summary>
        internal Vector3 min => transform.position + center - size * 0.5f;
        internal Vector3 max => transform.position + center + size * 0.5f;

        internal bool Overlaps(BoxCollider o) =>
            min.x < o.max.x && o.min.x < max.x && min.y < o.max.y && o.min.y < max.y && min.z < o.max.z && o.min.z < max.z;
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Vector3 point, normal;
    }

    public static class Physics
    {
        // Hits the nearest enabled box on an active object (slab test), with the normal of the face hit.
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = default;
            float nearest = float.MaxValue;
            foreach (var box in Engine.Active<BoxCollider>().Where(b => b.enabled))
            {
                float enter = float.MinValue, exit = float.MaxValue;
                int axis = -1;
                for (int i = 0; i < 3; i++)
                {
                    float o = ray.origin[i], d = ray.direction[i], lo = box.min[i], hi = box.max[i];
                    if (Math.Abs(d) < 1e-9f)
                    {
                        if (o < lo || o > hi) exit = float.MinValue;
                        continue;
                    }
                    float t1 = (lo - o) / d, t2 = (hi - o) / d;
                    if (Math.Min(t1, t2) > enter) { enter = Math.Min(t1, t2); axis = i; }
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }
                if (axis < 0 || enter > exit || enter < 0 || enter >= nearest) continue;
                nearest = enter;
                var normal = Vector3.zero;
                normal[axis] = ray.direction[axis] > 0 ? -1 : 1;
                hit = new RaycastHit { point = ray.origin + ray.direction * enter, normal = normal };
            }
            return nearest < float.MaxValue;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        public static Camera main => Engine.scene.Where(g => g.activeInHierarchy && g.CompareTag("MainCamera"))
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        public Ray ScreenPointToRay(Vector3 position)
        {
            float tan = (float)Math.Tan(fieldOfView * Math.PI / 360), aspect = (float)Screen.width / Screen.height;
            var local = new Vector3((2 * position.x / Screen.width - 1) * tan * aspect, (2 * position.y / Screen.height - 1) * tan, 1);
            // The ray starts at the camera here; Unity starts it on the near clip plane.
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed, writable size in this stub; Unity's Screen.width and height are read-only and
        /// give the real window.
        /// </summary>
        public static int width = 1280, height = 720;
    }
}
