// Stand-in for the Unity engine: bodies, colliders, rays and the camera. There is no physics simulation:
// positions, velocities, wheel rpm and slip, collisions and triggers come from the host.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 centerOfMass, velocity;

        public float drag;

        public void Sleep() => velocity = Vector3.zero;
    }

    public class Collider : Component
    {
        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;

        /// <summary>
        /// Ignores rotation and scale, so the box stays axis-aligned at its own size, whereas
        /// Unity's bounds enclose the rotated, scaled box.
        /// </summary>
        public override Bounds bounds => new Bounds(transform.position, size);
    }

    public class WheelCollider : Collider
    {
        public Vector3 center;

        public float radius = 0.5f, suspensionDistance = 0.3f, rpm, steerAngle, motorTorque, brakeTorque;

        // Set by the host: how far the tyre slides sideways on the ground.
        public float sidewaysSlip;

        public bool GetGroundHit(out WheelHit hit)
        {
            bool grounded = Physics.Raycast(transform.TransformPoint(center), -transform.up, out RaycastHit ground, suspensionDistance + radius);
            hit = grounded ? new WheelHit { point = ground.point, sidewaysSlip = sidewaysSlip } : default;
            return grounded;
        }
    }

    public struct WheelHit
    {
        public Vector3 point;

        public float sidewaysSlip;
    }

    public class Collision
    {
        public ContactPoint[] contacts;

        public Collision(params ContactPoint[] contacts) => this.contacts = contacts;
    }

    public struct ContactPoint
    {
        public Collider otherCollider;
    }

    public struct RaycastHit
    {
        public Vector3 point;

        public float distance;

        public Collider collider;

        public Transform transform => collider.transform;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) => Raycast(ray.origin, ray.direction, out hitInfo, maxDistance);

        // Tests the ray against the colliders' bounds; a collider the ray starts in is missed.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Vector3 d = direction.normalized;
            float[] start = { origin.x, origin.y, origin.z }, along = { d.x, d.y, d.z };
            foreach (Collider collider in Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<Collider>())
            {
                Bounds b = collider.bounds;
                float[] low = { b.min.x, b.min.y, b.min.z }, high = { b.max.x, b.max.y, b.max.z };
                float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
                for (int i = 0; i < 3; i++)
                {
                    if (along[i] == 0f)
                    {
                        if (start[i] < low[i] || start[i] > high[i])
                            enter = float.PositiveInfinity;
                        continue;
                    }
                    float t1 = (low[i] - start[i]) / along[i], t2 = (high[i] - start[i]) / along[i];
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }
                if (enter > 0f && enter <= exit && enter <= maxDistance && (!hitInfo.collider || enter < hitInfo.distance))
                    hitInfo = new RaycastHit { point = origin + d * enter, distance = enter, collider = collider };
            }
            return hitInfo.collider;
        }
    }

    // An orthographic camera: a screen point maps to a point on the camera's plane, the ray goes forward.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        /// <summary>
        /// Does not check that the Camera is enabled, which Unity's Camera.main requires.
        /// </summary>
        public static Camera main => Engine.objects.Where(o => o.activeSelf && o.tag == "MainCamera")
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Ray ScreenPointToRay(Vector3 position) => new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0f)), transform.rotation * Vector3.forward);

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unit = 2f * orthographicSize / Screen.height;
            return transform.position + transform.rotation * new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, position.z);
        }
    }

    public class Renderer : Component
    {
        /// <summary>
        /// A clone from Instantiate shares this Material with its source, so a colour set on one
        /// shows on both, whereas Unity's material getter gives each renderer its own instance.
        /// </summary>
        public Material material = new Material();
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class ConfigurableJoint : Component
    {
    }
}
