// Stand-in for the Unity engine's physics (a host program, not rebuilt): box colliders that a
// ray from the orthographic camera hits where their box covers the ray's point.
using System.Linq;

namespace UnityEngine
{
    public partial struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public partial struct RaycastHit
    {
        public Transform transform { get; internal set; }
        public Vector3 point { get; internal set; }
    }

    public partial class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public partial class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
    }

    public static partial class Physics
    {
        /// <summary>The nearest enabled box collider whose box, seen along the ray, covers its origin.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            var best = Object.FindObjectsOfType<BoxCollider>()
                .Where(c => c.enabled)
                .Where(c =>
                {
                    var p = c.transform.position;
                    var s = Vector3.Scale(c.size, c.transform.lossyScale);
                    return System.Math.Abs(ray.origin.x - p.x) <= s.x / 2 && System.Math.Abs(ray.origin.y - p.y) <= s.y / 2;
                })
                .OrderBy(c => c.transform.position.z - ray.origin.z)
                .FirstOrDefault();
            hit = best == null ? default(RaycastHit) : new RaycastHit { transform = best.transform, point = new Vector3(ray.origin.x, ray.origin.y, best.transform.position.z) };
            return best != null;
        }
    }

    public static partial class LayerMask
    {
        static readonly string[] s_BuiltIn = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

        public static int NameToLayer(string layerName) { return System.Array.IndexOf(s_BuiltIn, layerName); }
    }

    public partial class Camera
    {
        public Ray ScreenPointToRay(Vector3 pos) { return new Ray(ScreenToWorldPoint(pos), transform.forward); }
    }
}
