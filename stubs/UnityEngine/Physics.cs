// Stand-in for Unity's physics and camera: colliders are axis-aligned boxes around their transform.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Move, CheckSphere and Raycast all treat the enabled colliders of active objects as boxes,
    /// and the camera turns screen points into rays.
    /// </summary>
    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) => mask.value;

        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction / direction.magnitude;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public struct Bounds
    {
        public Vector3 center;
    }

    public class Renderer : Component
    {
        /// <summary>
        /// Unity centres a renderer's bounds on its drawn geometry; here the centre is the
        /// transform position and there is no size.
        /// </summary>
        public Bounds bounds => new Bounds { center = transform.position };
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Vector3 size = new Vector3(1, 1, 1);

        internal Vector3 min => transform.position - size / 2;
        internal Vector3 max => transform.position + size / 2;
    }

    public class CharacterController : Collider
    {
        public CharacterController()
        {
            size = new Vector3(1, 2, 1);
        }

        /// <summary>
        /// Moves, then lifts the feet back onto the top of any solid box that they sank into from above.
        /// </summary>
        public void Move(Vector3 motion)
        {
            if (!enabled)
            {
                return;
            }
            float feet = min.y;
            Vector3 to = transform.position + motion;
            foreach (Collider other in Physics.Colliders().Where(c => c != this && !c.isTrigger))
            {
                Vector3 low = other.min;
                Vector3 high = other.max;
                bool over = to.x >= low.x && to.x <= high.x && to.z >= low.z && to.z <= high.z;
                if (over && feet >= high.y - 0.3f && to.y - size.y / 2 < high.y)
                {
                    to.y = high.y + size.y / 2;
                }
            }
            // Sideways motion is never blocked here, unlike Unity's CharacterController, which
            // stops at walls and slides along them.
            transform.position = to;
        }
    }

    public static class Physics
    {
        internal static IEnumerable<Collider> Colliders()
        {
            return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Collider>()).Where(c => c.enabled);
        }

        public static bool CheckSphere(Vector3 position, float radius, int layerMask)
        {
            foreach (Collider collider in Colliders().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0))
            {
                Vector3 low = collider.min;
                Vector3 high = collider.max;
                Vector3 closest = new Vector3(Math.Clamp(position.x, low.x, high.x), Math.Clamp(position.y, low.y, high.y), Math.Clamp(position.z, low.z, high.z));
                if (Vector3.Distance(closest, position) <= radius)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Hits the nearest solid box that the ray enters within maxDistance; a box it starts in is not hit.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            float nearest = maxDistance;
            // Triggers are never hit here, while Unity's Raycast hits them by default.
            foreach (Collider collider in Colliders().Where(c => !c.isTrigger))
            {
                float enter = float.NegativeInfinity;
                float exit = float.PositiveInfinity;
                for (int axis = 0; axis < 3; axis++)
                {
                    float near = (collider.min[axis] - ray.origin[axis]) / ray.direction[axis];
                    float far = (collider.max[axis] - ray.origin[axis]) / ray.direction[axis];
                    enter = Math.Max(enter, float.IsNaN(near) ? float.NegativeInfinity : Math.Min(near, far));
                    exit = Math.Min(exit, float.IsNaN(far) ? float.PositiveInfinity : Math.Max(near, far));
                }
                if (enter >= 0 && enter <= exit && enter <= nearest)
                {
                    nearest = enter;
                    hitInfo.collider = collider;
                }
            }
            return hitInfo.collider != null;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        public static Camera main => Engine.objects.Where(o => o.activeInHierarchy && o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        /// <summary>
        /// The screen is 1920 by 1080 pixels; its centre looks straight along the camera's forward.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 pos)
        {
            float slope = MathF.Tan(fieldOfView * MathF.PI / 360);
            Vector3 direction = new Vector3((pos.x / 960 - 1) * slope * 16 / 9, (pos.y / 540 - 1) * slope, 1);
            return new Ray(transform.position, transform.rotation * direction);
        }
    }
}
