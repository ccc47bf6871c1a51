// Stand-in engine runtime (not Unity): the scene's objects, the frame loop that calls the
// scripts' Awake, Start/Main, FixedUpdate, Update, coroutines, Invoke and OnGUI, a plain
// contact pass for colliders, Instantiate's cloning and the deferred Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        internal object waitFor;
        internal float resumeAt;
        internal int resumeFrame;
    }

    internal static class Scene
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> pendingAwake = new List<Component>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Tuple<MonoBehaviour, string, float>> invokes = new List<Tuple<MonoBehaviour, string, float>>();
        static readonly List<Tuple<Object, float>> destroys = new List<Tuple<Object, float>>();
        static readonly HashSet<Tuple<Collider, Collider>> contacts = new HashSet<Tuple<Collider, Collider>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static int frame;
        internal static string levelAsked;

        internal static void Reset()
        {
            objects.Clear(); pendingAwake.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear(); contacts.Clear();
            frame = 0;
            levelAsked = null;
        }

        internal static MethodInfo Method(Type type, string name, int args)
        {
            string key = type.FullName + "." + name + "/" + args;
            MethodInfo found;
            if (methods.TryGetValue(key, out found)) return found;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == args) { found = m; break; }
            return methods[key] = found;
        }

        // Calls a script's message; one that returns IEnumerator runs as a coroutine.
        internal static bool Send(Component c, string name, params object[] args)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || mb.destroyed) return false;
            // A message is found only by its exact argument count, so an OnCollisionEnter declared
            // without its Collision parameter is never called here, while Unity also calls that
            // form.
            MethodInfo m = Method(mb.GetType(), name, args.Length);
            if (m == null) return false;
            // An exception thrown by a script leaves Send, and so the rest of Frame, unfinished
            // here, while Unity logs it and goes on with the other scripts.
            object result = m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, args, null);
            if (result is IEnumerator) StartCoroutine(mb, (IEnumerator)result);
            return true;
        }

        static bool Live(Component c) { return !c.destroyed && c.gameObject.active && c.gameObject.InScene; }

        static bool Running(MonoBehaviour mb) { return Live(mb) && mb.enabled; }

        // Awakes the waiting scripts on live objects (only those of one clone when given).
        static void AwakePending(Dictionary<Object, Object> clone)
        {
            while (true)
            {
                Component c = pendingAwake.Find(p => p.destroyed || (Live(p) && (clone == null || clone.ContainsValue(p))));
                if (c == null) return;
                pendingAwake.Remove(c);
                if (c.destroyed) continue;
                ((MonoBehaviour)c).awoken = true;
                Send(c, "Awake");
            }
        }

        static void StartIfNeeded(MonoBehaviour mb)
        {
            if (mb.started || !mb.awoken) return;
            mb.started = true;
            Send(mb, "Start");
            Send(mb, "Main");
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
                if (go.active && go.InScene)
                    foreach (Component c in go.components.ToArray())
                        if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
            return list;
        }

        internal static void Frame(float dt)
        {
            frame++;
            // smoothDeltaTime is the same as deltaTime here, with no smoothing as in Unity.
            Time.deltaTime = Time.smoothDeltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            AwakePending(null);
            List<MonoBehaviour> all = Behaviours();
            foreach (MonoBehaviour mb in all) if (Running(mb)) StartIfNeeded(mb);
            Physics.Step(Time.deltaTime);
            Contacts();
            // FixedUpdate runs exactly once a frame here, with that frame's deltaTime, while Unity
            // runs it zero or more times a frame on a fixed timestep.
            foreach (MonoBehaviour mb in all) if (Running(mb) && mb.started) Send(mb, "FixedUpdate");
            foreach (MonoBehaviour mb in all) if (Running(mb) && mb.started) Send(mb, "Update");
            RunInvokes();
            RunCoroutines();
            GUI.BeginFrame();
            // OnGUI is sent once a frame here, while Unity may call it several times a frame, once
            // for each GUI event.
            foreach (MonoBehaviour mb in Behaviours()) if (Running(mb) && mb.started) { GUI.ResetState(); Send(mb, "OnGUI"); }
            GUI.EndFrame();
            RunDestroys();
            if (Application.unloadPending)
            {
                Application.unloadPending = false;
                int index;
                if (int.TryParse(levelAsked, out index)) Application.loadedLevel = index;
                else Application.loadedLevelName = levelAsked;
                foreach (GameObject go in objects.ToArray()) if (go.InScene) DestroyNow(go);
            }
        }

        // Instantiate: clones the original's GameObject with its children and components.
        internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation, bool place)
        {
            GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(source, map);
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component) CopyFields((Component)pair.Key, (Component)pair.Value, map);
            clone.name = source.name + "(Clone)";
            if (place) { clone.transform.position = position; clone.transform.rotation = rotation; }
            else { clone.transform.position = source.transform.position; clone.transform.rotation = source.transform.rotation; }
            AwakePending(map);
            return map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(source.name);
            go.tag = source.tag;
            go.layer = source.layer;
            go.active = source.active;
            map[source] = go;
            map[source.transform] = go.transform;
            foreach (Component c in source.components)
                if (!(c is Transform) && !c.destroyed) map[c] = go.AddComponent(c.GetType());
            foreach (Transform child in source.transform.children)
            {
                GameObject childClone = CloneTree(child.gameObject, map);
                childClone.transform.parent = go.transform;
            }
            return go;
        }

        /// <summary>
        /// Only Object references and arrays are remapped or copied here, so a List or a plain
        /// serializable class ends up shared by the original and the clone, while Unity's
        /// Instantiate gives the clone its own copy.
        /// </summary>
        static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            if ((object)o != null && map.ContainsKey(o)) return map[o];
            Array array = value as Array;
            if (array != null && array.GetType().GetElementType() != null)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
                return copy;
            }
            return value;
        }

        // Scripts get their serialized fields copied (public or [SerializeField], not
        // [NonSerialized], not delegates); engine components get all their state.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            bool script = from is MonoBehaviour;
            for (Type t = from.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized) continue;
                    if (typeof(Delegate).IsAssignableFrom(f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType)) continue;
                    if (script && !f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                    if (t == typeof(Transform) && f.Name == "parentTransform") continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            if (from is Behaviour) ((Behaviour)to).enabled = ((Behaviour)from).enabled;
            to.OnCloned();
        }

        internal static void QueueDestroy(Object obj, float t)
        {
            destroys.Add(Tuple.Create(obj, Time.time + t));
        }

        static void RunDestroys()
        {
            foreach (Tuple<Object, float> d in destroys.ToArray())
                if (d.Item2 <= Time.time) { destroys.Remove(d); DestroyNow(d.Item1); }
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            // A Transform passed here is ignored without a message, while Unity refuses to destroy
            // a Transform and logs an error.
            GameObject go = obj as GameObject;
            if (go != null)
            {
                foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
                foreach (Component c in go.components) c.destroyed = true;
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                objects.Remove(go);
                go.destroyed = true;
            }
            else if (!(obj is Transform))
            {
                obj.destroyed = true;
                Component c = obj as Component;
                if (c != null) c.gameObject.components.Remove(c);
            }
        }

        internal static void Invoke(MonoBehaviour mb, string name, float delay)
        {
            invokes.Add(Tuple.Create(mb, name, Time.time + delay));
        }

        static void RunInvokes()
        {
            foreach (Tuple<MonoBehaviour, string, float> inv in invokes.ToArray())
            {
                if (inv.Item1.destroyed) { invokes.Remove(inv); continue; }
                if (inv.Item3 > Time.time) continue;
                invokes.Remove(inv);
                Send(inv.Item1, inv.Item2);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner, routine = routine };
            Step(co);
            if (!co.done) coroutines.Add(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            if (!co.routine.MoveNext()) { co.done = true; return; }
            co.waitFor = co.routine.Current;
            co.resumeFrame = frame + 1;
            WaitForSeconds wait = co.waitFor as WaitForSeconds;
            co.resumeAt = wait != null ? Time.time + wait.seconds : 0;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                // Only a destroyed owner stops a coroutine here, so it keeps stepping while its
                // object is inactive, while Unity stops coroutines when their GameObject is
                // deactivated.
                if (co.owner.destroyed) { co.done = true; coroutines.Remove(co); continue; }
                Coroutine inner = co.waitFor as Coroutine;
                if (frame < co.resumeFrame || Time.time < co.resumeAt || (inner != null && !inner.done)) continue;
                Step(co);
                if (co.done) coroutines.Remove(co);
            }
        }

        internal static void StopCoroutines(GameObject go)
        {
            foreach (Coroutine co in coroutines.ToArray())
                if (co.owner.gameObject == go) { co.done = true; coroutines.Remove(co); }
        }

        // Each frame, enabled colliders on live objects whose spheres overlap touch: triggers get
        // OnTriggerEnter once, solid pairs OnCollisionEnter, OnCollisionStay and OnCollisionExit.
        static void Contacts()
        {
            List<Collider> live = new List<Collider>();
            foreach (GameObject go in objects)
                if (go.active && go.InScene)
                    foreach (Component c in go.components)
                        if (c is Collider && ((Collider)c).enabled && !c.destroyed) live.Add((Collider)c);
            HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
            // Pairs touch here without any Rigidbody, while Unity reports contacts only when at
            // least one side has a Rigidbody.
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                    if (live[i].gameObject != live[j].gameObject && live[i].Overlaps(live[j]))
                        now.Add(Tuple.Create(live[i], live[j]));
            foreach (Tuple<Collider, Collider> pair in contacts)
                if (!now.Contains(pair) && !pair.Item1.isTrigger && !pair.Item2.isTrigger)
                {
                    Message(pair.Item1, "OnCollisionExit", new Collision(pair.Item2));
                    Message(pair.Item2, "OnCollisionExit", new Collision(pair.Item1));
                }
            foreach (Tuple<Collider, Collider> pair in now)
            {
                bool first = !contacts.Contains(pair);
                if (pair.Item1.isTrigger || pair.Item2.isTrigger)
                {
                    if (!first) continue;
                    Message(pair.Item1, "OnTriggerEnter", pair.Item2);
                    Message(pair.Item2, "OnTriggerEnter", pair.Item1);
                }
                else
                {
                    string name = first ? "OnCollisionEnter" : "OnCollisionStay";
                    Message(pair.Item1, name, new Collision(pair.Item2));
                    Message(pair.Item2, name, new Collision(pair.Item1));
                }
            }
            contacts.Clear();
            contacts.UnionWith(now);
        }

        // As in Unity, a collider on a child of a rigidbody also reports to the rigidbody's object.
        static void Message(Collider target, string name, object arg)
        {
            if (target.destroyed || !target.gameObject.active) return;
            foreach (Component c in target.gameObject.components.ToArray()) Send(c, name, arg);
            for (Transform t = target.transform.parent; t != null; t = t.parent)
                if (t.gameObject.rigidbody != null)
                {
                    foreach (Component c in t.gameObject.components.ToArray()) Send(c, name, arg);
                    return;
                }
        }
    }
}
