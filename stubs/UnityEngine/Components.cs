// Stand-in for Unity: the built-in components and assets that the scripts use. There is no
// renderer, sound device or physics solver: a Rigidbody moves by its velocity, holds no velocity
// along a frozen axis and, while useGravity is on, falls at Unity's default gravity until it rests
// on the ground plane y = 0; a collider is a box around its object's position, and the camera looks
// along +z, one screen pixel to one world unit.
using System.Linq;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool mute;
        public void Play() { }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Camera : Behaviour
    {
        public static Camera main { get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera"); } }
        public Ray ScreenPointToRay(Vector3 pos) { return new Ray(transform.position + new Vector3(pos.x, pos.y), new Vector3(0, 0, 1)); }
    }

    public class Canvas : Behaviour { }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public enum ForceMode { Force, Impulse }

    [System.Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotation = 112
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
        public RigidbodyConstraints constraints;

        public void AddForce(float x, float y, float z, ForceMode mode)
        {
            velocity += new Vector3(x, y, z) * (mode == ForceMode.Impulse ? 1 : Time.deltaTime);
        }

        void FixedUpdate()
        {
            if (useGravity) velocity.y -= 9.81f * Time.deltaTime;
            if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) velocity.x = 0;
            if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0;
            if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) velocity.z = 0;
            Vector3 p = transform.position + velocity * Time.deltaTime;
            if (useGravity && p.y < 0) { p.y = 0; velocity.y = 0; }
            transform.position = p;
        }
    }

    public class Collider : Behaviour
    {
        internal virtual Vector3 extent { get { return Vector3.one; } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        internal override Vector3 extent { get { return size; } }
    }

    public class Collision
    {
        public GameObject gameObject { get; }
        public Collision(GameObject other) { gameObject = other; }
    }

    public static class Physics
    {
        // The nearest enabled, active collider box along the ray.
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            float best = float.MaxValue;
            foreach (Collider c in Object.FindObjectsOfType<Collider>().Where(c => c.enabled))
            {
                float near = 0, far = float.MaxValue;
                for (int i = 0; i < 3; i++)
                {
                    float o = Axis(ray.origin, i), d = Axis(ray.direction, i), centre = Axis(c.transform.position, i), half = Axis(c.extent, i) / 2;
                    if (d == 0) { if (o < centre - half || o > centre + half) far = -1; continue; }
                    float t1 = (centre - half - o) / d, t2 = (centre + half - o) / d;
                    near = System.Math.Max(near, System.Math.Min(t1, t2));
                    far = System.Math.Min(far, System.Math.Max(t1, t2));
                }
                if (near <= far && near < best) best = near;
            }
            hit = new RaycastHit { point = ray.origin + ray.direction * best };
            return best < float.MaxValue;
        }

        static float Axis(Vector3 v, int i) { return i == 0 ? v.x : i == 1 ? v.y : v.z; }
    }

    public class Animator : Behaviour
    {
        readonly System.Collections.Generic.HashSet<string> triggers = new System.Collections.Generic.HashSet<string>();
        public void SetTrigger(string name) { triggers.Add(name); }
        // A trigger reads true once set: the stand-in has no state machine to consume it.
        public bool GetBool(string name) { return triggers.Contains(name); }
    }

    public struct AnimatorStateInfo { }

    public class AnimatorControllerParameter { }

    public abstract class StateMachineBehaviour : Object
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public class Material : Object { }
    public class Mesh : Object { }
    public class Sprite : Object { }
    public class MeshFilter : Component { }
}
