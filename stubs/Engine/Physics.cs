// Stand-in for the game engine's physics and scene helpers: box colliders, triggers, raycasts, cameras, NavMeshAgent, Terrain.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        static int made;
        internal readonly int id = ++made;

        public bool enabled = true;
        public bool isTrigger;

        /// <summary>
        /// Any collider but a box has no extent: its bounds are the single point at the object's
        /// position, unlike Unity, where each collider type has its own shape.
        /// </summary>
        internal virtual void Bounds(out Vector3 min, out Vector3 max)
        {
            min = max = transform.position;
        }
    }

    /// <summary>Its box follows the object's position, rotation and scale; overlap is tested on
    /// the box's axis-aligned bounds.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal override void Bounds(out Vector3 min, out Vector3 max)
        {
            min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
            max = -min;
            for (int corner = 0; corner < 8; corner++)
            {
                Vector3 local = center + Vector3.Scale(size / 2, new Vector3((corner & 1) == 0 ? -1 : 1, (corner & 2) == 0 ? -1 : 1, (corner & 4) == 0 ? -1 : 1));
                Vector3 p = transform.TransformPoint(local);
                min = new Vector3(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z));
                max = new Vector3(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z));
            }
        }
    }

    public class Rigidbody : Component
    {
        /// <summary>
        /// Velocity is stored, but nothing moves the object by it, unlike Unity, which moves a body
        /// by its velocity every physics step.
        /// </summary>
        public Vector3 velocity;
        public Vector3 centerOfMass;
    }

    public class Collision
    {
        public Collider collider;
        public GameObject gameObject { get { return collider.gameObject; } }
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
        public Vector3 point;
        public Vector3 normal;
        public float distance;
    }

    public static class Physics
    {
        static HashSet<long> touching = new HashSet<long>();

        static List<Collider> Live()
        {
            List<Collider> live = new List<Collider>();
            foreach (GameObject go in Engine.Objects())
            {
                if (go.activeInHierarchy)
                {
                    live.AddRange(go.components.OfType<Collider>().Where(c => c.enabled));
                }
            }
            return live;
        }

        /// <summary>One fixed step: new overlaps get OnTriggerEnter (OnCollisionEnter when neither
        /// collider is a trigger), lasting ones OnTriggerStay, on both objects.</summary>
        internal static void Step()
        {
            // No exit messages and no OnCollisionStay are sent, and neither side needs a
            // Rigidbody, unlike Unity, which sends OnTriggerExit, OnCollisionStay and
            // OnCollisionExit and needs a Rigidbody on one side for these messages.
            List<Collider> live = Live();
            Vector3[] min = new Vector3[live.Count], max = new Vector3[live.Count];
            for (int i = 0; i < live.Count; i++)
            {
                live[i].Bounds(out min[i], out max[i]);
            }
            HashSet<long> now = new HashSet<long>();
            for (int i = 0; i < live.Count; i++)
            {
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider a = live[i], b = live[j];
                    if (a.gameObject == b.gameObject || max[i].x < min[j].x || max[j].x < min[i].x || max[i].y < min[j].y || max[j].y < min[i].y || max[i].z < min[j].z || max[j].z < min[i].z)
                    {
                        continue;
                    }
                    long key = (long)Math.Min(a.id, b.id) << 32 | (long)Math.Max(a.id, b.id);
                    now.Add(key);
                    bool trigger = a.isTrigger || b.isTrigger;
                    string message = touching.Contains(key) ? (trigger ? "OnTriggerStay" : null) : (trigger ? "OnTriggerEnter" : "OnCollisionEnter");
                    if (message != null)
                    {
                        Notify(a, b, message);
                        Notify(b, a, message);
                    }
                }
            }
            touching = now;
        }

        static void Notify(Collider self, Collider other, string message)
        {
            object argument = message == "OnCollisionEnter" ? (object)new Collision { collider = other } : other;
            foreach (MonoBehaviour mb in self.gameObject.components.OfType<MonoBehaviour>().ToArray())
            {
                if (mb.live && self.enabled && other.enabled)
                {
                    Engine.Send(mb, message, argument);
                }
            }
        }

        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            return Raycast(ray.origin, ray.direction, out hit, maxDistance);
        }

        /// <summary>The nearest collider box along the ray; a box the ray starts in is not hit.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit();
            direction = direction.normalized;
            float best = maxDistance;
            foreach (Collider c in Live())
            {
                Vector3 min, max;
                c.Bounds(out min, out max);
                float near = 0, far = float.MaxValue;
                int axis = -1;
                bool missed = false;
                for (int k = 0; k < 3 && !missed; k++)
                {
                    float o = k == 0 ? origin.x : k == 1 ? origin.y : origin.z;
                    float d = k == 0 ? direction.x : k == 1 ? direction.y : direction.z;
                    float lo = k == 0 ? min.x : k == 1 ? min.y : min.z;
                    float hi = k == 0 ? max.x : k == 1 ? max.y : max.z;
                    if (Math.Abs(d) < 1e-6f)
                    {
                        missed = o < lo || o > hi;
                        continue;
                    }
                    float t1 = (lo - o) / d, t2 = (hi - o) / d;
                    if (t1 > t2)
                    {
                        float swap = t1;
                        t1 = t2;
                        t2 = swap;
                    }
                    if (t1 > near)
                    {
                        near = t1;
                        axis = k;
                    }
                    far = Math.Min(far, t2);
                    missed = near > far;
                }
                if (missed || axis < 0 || near > best)
                {
                    continue;
                }
                best = near;
                float sign = (axis == 0 ? direction.x : axis == 1 ? direction.y : direction.z) > 0 ? -1 : 1;
                hit = new RaycastHit
                {
                    collider = c,
                    point = origin + direction * near,
                    distance = near,
                    normal = new Vector3(axis == 0 ? sign : 0, axis == 1 ? sign : 0, axis == 2 ? sign : 0)
                };
            }
            return hit.collider != null;
        }
    }

    public class Camera : Behaviour
    {
        public float depth;
        public float fieldOfView = 60;

        /// <summary>A ray from the camera through the screen point, by a plain perspective projection.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float tan = (float)Math.Tan(fieldOfView / 2 * Mathf.Deg2Rad);
            float x = (position.x / Screen.width * 2 - 1) * tan * Screen.width / Screen.height;
            float y = (position.y / Screen.height * 2 - 1) * tan;
            // The ray starts at the camera's position, not on the near clipping plane as it does
            // in Unity.
            return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1));
        }
    }

    /// <summary>Walks straight toward its destination at its speed while enabled.</summary>
    public class NavMeshAgent : Behaviour, Engine.ITick
    {
        bool hasDestination;
        Vector3 target;

        public float speed = 3.5f;

        public Vector3 destination
        {
            get { return target; }
            set
            {
                target = value;
                hasDestination = true;
            }
        }

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            // Always returns true, and the path is a straight line with no navigation mesh, unlike
            // Unity, which returns false when no path can be requested.
            return true;
        }

        void Engine.ITick.Tick(float deltaTime)
        {
            Vector3 way = target - transform.position;
            if (!hasDestination || way.magnitude < 1e-3f)
            {
                return;
            }
            transform.rotation = Quaternion.LookRotation(new Vector3(way.x, 0, way.z));
            transform.position += way.magnitude <= speed * deltaTime ? way : way.normalized * speed * deltaTime;
        }
    }

    /// <summary>A flat terrain: its surface is at height 0 everywhere.</summary>
    public class Terrain : Behaviour
    {
        public static Terrain activeTerrain
        {
            get
            {
                foreach (GameObject go in Engine.Objects())
                {
                    Terrain t = go.GetComponent<Terrain>();
                    if (t != null && go.activeInHierarchy)
                    {
                        return t;
                    }
                }
                return null;
            }
        }

        public float SampleHeight(Vector3 worldPosition) { return 0; }
    }
}
