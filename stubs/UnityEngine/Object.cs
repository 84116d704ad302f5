// Stand-in for Unity: the object model (Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour) and the yield instructions of coroutines. The frame loop is in Engine.cs.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string _name = "";

        public virtual string name { get { return _name; } set { _name = value; } }

        static bool Dead(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        // A destroyed object compares equal to null and converts to false, as in Unity.
        public static bool operator ==(Object a, Object b) { return Dead(a) ? Dead(b) : !Dead(b) && ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !Dead(o); }
        public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }

        internal Object Copy() { return (Object)MemberwiseClone(); }

        public static void Destroy(Object obj, float t = 0f) { Engine.Destroy(obj, t); }

        public static void DontDestroyOnLoad(Object target) { Engine.kept.Add(target is Component c ? c.gameObject : (GameObject)target); }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original is Component c ? c.gameObject : original as GameObject;
            GameObject copy = null;
            Engine.Build(() =>
            {
                copy = Engine.Clone(source, null);
                copy.transform.position = position;
                copy.transform.rotation = rotation;
            });
            return original is Component ? (T)(Object)copy.components[source.components.IndexOf((Component)(Object)original)] : (T)(Object)copy;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool _active = true;
        /// <summary>
        /// Takes any string, unlike Unity, whose setter throws for a tag not defined in the Tag
        /// Manager.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.Add(this);
        }

        public bool activeSelf { get { return _active; } }
        public bool activeInHierarchy { get { return _active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public bool active { get { return activeInHierarchy; } }

        public void SetActive(bool value)
        {
            if (_active == value) return;
            _active = value;
            Engine.Refresh(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(System.Type type)
        {
            var c = (Component)System.Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            Engine.Refresh(this, false);
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        // This object first, then its active children, depth first.
        public T GetComponentInChildren<T>()
        {
            // Checks this object even when it is inactive, unlike Unity, which returns a component
            // only from an active GameObject.
            T found = GetComponent<T>();
            foreach (Transform child in transform.children.ToArray())
                if (found == null && child.gameObject.activeInHierarchy) found = child.gameObject.GetComponentInChildren<T>();
            return found;
        }

        /// <summary>
        /// A tag that is not defined gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) { return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy); }

        // How the host delivers OnTriggerEnter, OnCollisionEnter and the like.
        public void SendMessage(string methodName, object value)
        {
            // Does nothing when no component has the method, unlike Unity, which by default logs
            // an error for a message with no receiver.
            foreach (Component c in components.ToArray()) Engine.Send(c, methodName, value);
        }
    }

    public class Component : Object
    {
        internal bool awake, live, started;
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
    }

    // World position and rotation only: moving a parent does not move its children.
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform _parent;
        public Vector3 position;
        public Quaternion rotation;

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

        public Transform parent
        {
            get { return _parent; }
            set
            {
                _parent?.children.Remove(this);
                _parent = value;
                value?.children.Add(this);
                Engine.Refresh(gameObject);
            }
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                Engine.Refresh(gameObject, false);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        // Invokes run on scaled time and go on while the object is inactive.
        public void Invoke(string methodName, float time) { Engine.invokes.Add(new Engine.Call { owner = this, method = methodName, at = Engine.time + time }); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Call { owner = this, method = methodName, at = Engine.time + time, rate = repeatRate });
        }

        // Runs at once up to the first yield, then from the frame loop.
        public void StartCoroutine(IEnumerator routine) { Engine.Step(new Engine.Routine { owner = this, it = routine }); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForSecondsRealtime
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float time) { seconds = time; }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }
}
