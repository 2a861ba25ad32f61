// Stand-in for the Unity engine: bodies, box colliders, ray casts, the camera and input.
// There is no physics engine here: forces change a body's velocity, but no motion is simulated.
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public float mass = 1;

        /// <summary>The force acts for one fixed step of 0.02 s.</summary>
        public void AddForce(Vector3 force) => velocity = velocity + force * 0.02f / mass;

        public void AddForceAtPosition(Vector3 force, Vector3 position) => AddForce(force);
    }

    /// <summary>A box of the given size centred on its object.</summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
        public bool isTrigger;

        internal bool Overlaps(Collider other) => Enumerable.Range(0, 3).All(k =>
            Mathf.Abs(transform.position[k] - other.transform.position[k]) < (size[k] + other.size[k]) / 2);

        /// <summary>How far along the ray it meets the box, or null when it misses.</summary>
        internal float? Distance(Vector3 origin, Vector3 direction)
        {
            float near = 0, far = float.MaxValue;
            for (int k = 0; k < 3; k++)
            {
                float low = transform.position[k] - size[k] / 2, high = low + size[k];
                if (direction[k] == 0)
                {
                    if (origin[k] < low || origin[k] > high) return null;
                    continue;
                }
                float t1 = (low - origin[k]) / direction[k], t2 = (high - origin[k]) / direction[k];
                near = System.Math.Max(near, System.Math.Min(t1, t2));
                far = System.Math.Min(far, System.Math.Max(t1, t2));
            }
            return near <= far ? near : null;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
        {
            hit = new RaycastHit
            {
                collider = Player.Active.SelectMany(g => g.components.OfType<Collider>())
                    .Select(c => (c, distance: c.Distance(origin, direction)))
                    .Where(h => h.distance != null).OrderBy(h => h.distance).FirstOrDefault().c
            };
            return hit.collider != null;
        }
    }

    /// <summary>An orthographic camera: one world unit a pixel, the screen's centre on its x and y, looking along +z.</summary>
    public class Camera : Component
    {
        public static Camera main =>
            Player.Active.Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Ray ScreenPointToRay(Vector3 point)
        {
            var p = transform.position;
            return new Ray(new Vector3(p.x + point.x - Player.ScreenWidth / 2, p.y + point.y - Player.ScreenHeight / 2, p.z), new Vector3(0, 0, 1));
        }
    }

    public enum KeyCode { None, A }

    /// <summary>A key or a click holds only in the frame in which the host delivers it.</summary>
    public static class Input
    {
        public static Vector3 mousePosition => Player.mouse;
        public static bool GetKeyDown(KeyCode key) => Player.key == key;
        public static bool GetMouseButtonDown(int button) => button == 0 && Player.clicked;
    }
}
