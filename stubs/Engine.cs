// Stand-in for the Unity engine's frame loop. Host hook: Engine.Step(seconds) runs one frame:
// Awake and OnEnable, Start, FixedUpdate, trigger contacts, Update, due Invoke calls and
// coroutines, then due Destroy calls. Methods are found by name, public or private, as Unity does.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        const double Epsilon = 1e-6;
        internal static List<GameObject> scene = new List<GameObject>();
        internal static double now;
        static int frame;
        internal static List<(Object obj, double at)> destroys = new List<(Object, double)>();
        internal static List<(MonoBehaviour mb, string method, double at)> timers = new List<(MonoBehaviour, string, double)>();
        static List<(MonoBehaviour mb, IEnumerator routine, double at, int frame)> routines = new List<(MonoBehaviour, IEnumerator, double, int)>();
        static HashSet<(BoxCollider, BoxCollider)> contacts = new HashSet<(BoxCollider, BoxCollider)>();

        static IEnumerable<MonoBehaviour> Scripts(GameObject root) =>
            root.components.OfType<MonoBehaviour>().Concat(root.transform.children.SelectMany(c => Scripts(c.gameObject)));

        // The components of type T on active objects of the loaded scene.
        internal static IEnumerable<T> Active<T>() => scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>());

        static List<MonoBehaviour> Live() => Active<MonoBehaviour>().ToList();

        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            frame++;
            foreach (var mb in Live()) Refresh(mb, true);
            foreach (var mb in Live().Where(mb => mb.isActiveAndEnabled && !mb.started))
            {
                mb.started = true;
                Call(mb, "Start");
            }
            if (Time.timeScale > 0)
                foreach (var mb in Live().Where(mb => mb.isActiveAndEnabled)) Call(mb, "FixedUpdate");
            Contacts();
            foreach (var mb in Live().Where(mb => mb.isActiveAndEnabled)) Call(mb, "Update");
            foreach (var t in timers.Where(t => t.at <= now + Epsilon).OrderBy(t => t.at).ToList())
            {
                timers.Remove(t);
                if (t.mb) Call(t.mb, t.method);
            }
            foreach (var r in routines.Where(r => r.at <= now + Epsilon && r.frame < frame).ToList())
            {
                routines.Remove(r);
                if (r.mb && r.mb.gameObject.activeInHierarchy) Resume(r.mb, r.routine);
            }
            foreach (var d in destroys.Where(d => d.at <= now + Epsilon).ToList())
            {
                destroys.Remove(d);
                Kill(d.obj);
            }
            Input.down.Clear();
        }

        // Awake (when asked) and OnEnable for scripts that became active and enabled.
        internal static void Refresh(GameObject root, bool awake)
        {
            foreach (var mb in Scripts(root).ToList()) Refresh(mb, awake);
        }

        static void Refresh(MonoBehaviour mb, bool awake)
        {
            if (!scene.Contains(mb.gameObject) || mb.destroyed) return;
            if (awake && !mb.awoken && mb.gameObject.activeInHierarchy)
            {
                mb.awoken = true;
                Call(mb, "Awake");
            }
            if (!mb.isActiveAndEnabled) mb.enableSent = false;
            else if (mb.awoken && !mb.enableSent)
            {
                mb.enableSent = true;
                Call(mb, "OnEnable");
            }
        }

        internal static bool Call(MonoBehaviour mb, string name, params object[] args)
        {
            for (var type = mb.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                var method = type.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (method == null) continue;
                try
                {
                    method.Invoke(mb, method.GetParameters().Length == 0 ? null : args);
                }
                catch (TargetInvocationException e)
                {
                    // A script's exception is rethrown and ends the Step, unlike Unity, which logs
                    // it and goes on with the other scripts.
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                return true;
            }
            return false;
        }

        internal static void Resume(MonoBehaviour mb, IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((mb, routine, now + ((routine.Current as WaitForSeconds)?.seconds ?? 0), frame));
        }

        internal static GameObject Clone(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name) { tag = original.tag, active = original.active };
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            copy.transform.SetParent(parent);
            // Components are copied field by field, so a reference to an object inside the
            // original still points there. Unity redirects such a reference to the matching object
            // of the copy.
            foreach (var c in original.components.Where(c => !(c is Transform) && !c.destroyed))
                copy.components.Add(c.CopyTo(copy));
            foreach (var child in original.transform.children.ToList()) Clone(child.gameObject, copy.transform);
            return copy;
        }

        // Takes an object and its children out of the scene (a prefab keeps them).
        internal static void Leave(GameObject g)
        {
            scene.Remove(g);
            foreach (var child in g.transform.children) Leave(child.gameObject);
        }

        static void Kill(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject g)
            {
                foreach (var child in g.transform.children.ToList()) Kill(child.gameObject);
                g.transform.SetParent(null);
                scene.Remove(g);
                g.components.ForEach(c => c.destroyed = true);
            }
            else if (obj is Component c) c.gameObject.components.Remove(c);
            obj.destroyed = true;
        }

        // Destroys every object of the loaded scene, as loading another scene does.
        internal static void Clear()
        {
            foreach (var g in scene.ToList())
            {
                g.destroyed = true;
                g.components.ForEach(c => c.destroyed = true);
            }
            scene.Clear();
            contacts.Clear();
            timers.Clear();
            routines.Clear();
            destroys.Clear();
        }

        // OnTriggerEnter when two enabled boxes start to overlap, OnTriggerExit when they move
        // apart; a box that is gone, switched off or inactive sends no exit.
        static void Contacts()
        {
            // Any two enabled boxes on different objects trigger here, unlike Unity, which needs
            // one collider set as a trigger and a Rigidbody on one side.
            var boxes = Active<BoxCollider>().Where(b => b.enabled).ToList();
            var touching = new HashSet<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (boxes[i].gameObject != boxes[j].gameObject && boxes[i].Overlaps(boxes[j]))
                        touching.Add((boxes[i], boxes[j]));
            var entered = touching.Except(contacts).ToList();
            var left = contacts.Except(touching).Where(p => boxes.Contains(p.Item1) && boxes.Contains(p.Item2)).ToList();
            contacts = touching;
            foreach (var (a, b) in entered) { Message(a, "OnTriggerEnter", b); Message(b, "OnTriggerEnter", a); }
            foreach (var (a, b) in left) { Message(a, "OnTriggerExit", b); Message(b, "OnTriggerExit", a); }
        }

        static void Message(Collider to, string name, Collider other)
        {
            if (!to || !other) return;
            foreach (var mb in to.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(mb, name, other);
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1f;
    }
}
