// Stand-in for Unity: the part of the engine that runs natively in Unity. It wakes objects, sends
// messages by name, runs the frames with their invokes, coroutines and destroys, and loads scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    static class Engine
    {
        internal class Call { public MonoBehaviour owner; public string method; public double at; public float rate; }
        internal class Routine { public MonoBehaviour owner; public IEnumerator it; public object wait; public double until; }

        internal const float FrameTime = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        internal static readonly List<Call> invokes = new List<Call>();
        internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        internal static double time, realTime;
        internal static int loads;
        // Plug-ins that run on the frame loop (tweens, agents) hook in here.
        internal static event Action Tick;
        static List<GameObject> made;
        static string pendingLoad;
        static AsyncOperation pendingOperation;

        internal static void Add(GameObject go)
        {
            objects.Add(go);
            made?.Add(go);
        }

        // Finds a message by name, private ones and those of base classes too, and calls it.
        internal static void Send(Component c, string name, object arg = null)
        {
            var key = (c.GetType(), name, arg == null ? 0 : 1);
            if (!methods.TryGetValue(key, out MethodInfo m))
            {
                for (Type t = key.Item1; m == null && t != null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == key.Item3);
                methods[key] = m;
            }
            try { m?.Invoke(c, arg == null ? null : new[] { arg }); }
            catch (Exception e) { Report(e); }
        }

        static void Report(Exception e)
        {
            Debug.Write((e is TargetInvocationException t ? t.InnerException : e).ToString(), LogType.Exception);
        }

        // Wakes, enables and disables the scripts of an object (and its children when deep) to match
        // its activation: children after their parent when switching on, before it when switching off.
        internal static void Refresh(GameObject go, bool deep = true)
        {
            if (made != null) return;
            bool active = go.activeInHierarchy;
            if (deep && !active) foreach (Transform t in go.transform.children.ToArray()) Refresh(t.gameObject);
            foreach (Component c in go.components.ToArray())
            {
                if (c.destroyed) continue;
                if (active && !c.awake) { c.awake = true; Send(c, "Awake"); }
                bool on = go.activeInHierarchy && !c.destroyed && (!(c is Behaviour b) || b.enabled);
                if (on != c.live) { c.live = on; Send(c, on ? "OnEnable" : "OnDisable"); }
            }
            if (deep && active) foreach (Transform t in go.transform.children.ToArray()) Refresh(t.gameObject);
        }

        // Objects made by the builder wake only when it returns, in the order made.
        internal static void Build(Action build)
        {
            if (made != null) { build(); return; }
            made = new List<GameObject>();
            List<GameObject> list = made;
            try { build(); }
            finally { made = null; }
            foreach (GameObject go in list) Refresh(go, false);
        }

        internal static GameObject Clone(GameObject source, Transform parent)
        {
            var go = new GameObject(parent == null ? source.name + "(Clone)" : source.name) { tag = source.tag };
            go.SetActive(source.activeSelf);
            go.transform.parent = parent;
            go.transform.position = source.transform.position;
            go.transform.rotation = source.transform.rotation;
            foreach (Component c in source.components.Skip(1))
            {
                var copy = (Component)c.Copy();
                copy.gameObject = go;
                copy.awake = copy.live = copy.started = false;
                go.components.Add(copy);
            }
            foreach (Transform t in source.transform.children.ToArray()) Clone(t.gameObject, go.transform);
            return go;
        }

        internal static void Destroy(Object o, float t)
        {
            if (o) doomed.Add(new KeyValuePair<Object, double>(o, t > 0 ? time + t : -1));
        }

        static IEnumerable<GameObject> Tree(GameObject go)
        {
            return new[] { go }.Concat(go.transform.children.ToArray().SelectMany(t => Tree(t.gameObject)));
        }

        // Destroys at once: OnDisable, then OnDestroy, then the object is null.
        static void Kill(Object o)
        {
            if (!o) return;
            if (o is GameObject go)
            {
                go.destroyed = true;
                Refresh(go);
                GameObject[] tree = Tree(go).ToArray();
                foreach (Component c in tree.SelectMany(g => g.components).ToArray()) if (c.awake) Send(c, "OnDestroy");
                foreach (GameObject g in tree)
                {
                    g.destroyed = true;
                    g.components.ForEach(c => c.destroyed = true);
                    objects.Remove(g);
                    kept.Remove(g);
                }
                go.transform.parent?.children.Remove(go.transform);
            }
            else if (o is Component c)
            {
                c.destroyed = true;
                if (c.live) { c.live = false; Send(c, "OnDisable"); }
                if (c.awake) Send(c, "OnDestroy");
                c.gameObject.components.Remove(c);
            }
            else o.destroyed = true;
        }

        static void KillDue(double until)
        {
            foreach (var d in doomed.Where(d => d.Value <= until).ToArray())
            {
                doomed.Remove(d);
                Kill(d.Key);
            }
        }

        internal static void Load(string name)
        {
            foreach (GameObject go in objects.Where(o => o.transform.parent == null && !kept.Contains(o)).ToArray()) Kill(go);
            Application.loadedLevelName = name;
            loads++;
            Build(scenes[name]);
            // What the scene destroyed while waking is gone before its first frame.
            KillDue(-1);
        }

        internal static AsyncOperation LoadAsync(string name)
        {
            pendingLoad = name;
            return pendingOperation = new AsyncOperation();
        }

        internal static void Step(Routine r)
        {
            try
            {
                if (!r.it.MoveNext()) { routines.Remove(r); return; }
            }
            catch (Exception e) { routines.Remove(r); Report(e); return; }
            r.wait = r.it.Current;
            // Only WaitForSeconds, WaitForSecondsRealtime and AsyncOperation make a routine wait;
            // any other yielded value, a nested IEnumerator included, resumes it on the next
            // frame, unlike Unity, which runs a yielded IEnumerator as a nested coroutine.
            r.until = r.wait is WaitForSeconds s ? time + s.seconds : r.wait is WaitForSecondsRealtime w ? realTime + w.seconds : 0;
            if (!routines.Contains(r)) routines.Add(r);
        }

        static bool Ready(Routine r)
        {
            return r.wait is AsyncOperation op ? op.isDone : (r.wait is WaitForSecondsRealtime ? realTime : time) >= r.until;
        }

        internal static void Frame()
        {
            realTime += FrameTime;
            time += Time.deltaTime;
            Component[] all = objects.SelectMany(o => o.components).ToArray();
            foreach (Component c in all) if (c.live && !c.started) { c.started = true; Send(c, "Start"); }
            // Runs FixedUpdate exactly once per frame while timeScale is above 0, unlike Unity,
            // whose fixed steps follow scaled time, so that a timeScale of 0.5 gives about half as
            // many there.
            if (Time.timeScale > 0) foreach (Component c in all) if (c.live && c.started) Send(c, "FixedUpdate");
            foreach (Component c in all) if (c.live && c.started) Send(c, "Update");
            foreach (Call call in invokes.Where(i => i.at <= time).OrderBy(i => i.at).ToArray())
            {
                if (!invokes.Contains(call)) continue;
                if (call.rate > 0 && call.owner) call.at += call.rate;
                else invokes.Remove(call);
                if (call.owner) Send(call.owner, call.method);
            }
            foreach (Routine r in routines.ToArray())
            {
                if (!r.owner || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if (Ready(r)) Step(r);
            }
            try { Tick?.Invoke(); }
            catch (Exception e) { Report(e); }
            Input.Clear();
            KillDue(time);
            if (pendingLoad != null)
            {
                string name = pendingLoad;
                pendingLoad = null;
                Load(name);
                // An async load finishes at the end of the next frame to run, with isDone set only
                // after Load returns, unlike Unity, which loads in the background over later
                // frames.
                pendingOperation.isDone = true;
            }
        }

        internal static void Reset()
        {
            foreach (GameObject go in objects.Where(o => o.transform.parent == null).ToArray()) Kill(go);
            invokes.Clear();
            routines.Clear();
            doomed.Clear();
            pendingLoad = null;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Input.Clear();
        }
    }
}
