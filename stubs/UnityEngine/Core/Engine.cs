// The frame loop of the plain Unity stand-in: lifecycle messages, Invoke, coroutines, Instantiate, Destroy, scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static event Action Resetting;
        internal static List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();
        internal static List<Component> deferredAwake;
        internal static int pendingScene = -1;
        static float fixedAccumulator;

        internal sealed class InvokeEntry
        {
            internal MonoBehaviour target;
            internal string method;
            internal float due;
        }

        internal static void Reset()
        {
            foreach (GameObject go in Objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
            }
            Objects = new List<GameObject>();
            invokes.Clear();
            coroutines.Clear();
            pendingDestroy.Clear();
            deferredAwake = null;
            pendingScene = -1;
            fixedAccumulator = 0f;
            Resetting?.Invoke();
        }

        // ---- messages ----
        static MethodInfo FindMethod(Type type, string name)
        {
            string key = type.FullName + ":" + name;
            if (methodCache.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition) { found = m; break; }
                if (found != null) break;
            }
            methodCache[key] = found;
            return found;
        }

        internal static object Call(Component target, string name, object arg = null)
        {
            MethodInfo m = FindMethod(target.GetType(), name);
            if (m == null) return null;
            object[] args = m.GetParameters().Length == 1 ? new[] { arg } : null;
            try
            {
                object result = m.Invoke(target, args);
                if (result is IEnumerator e && target is MonoBehaviour mb && (name == "Start" || name == "OnEnable" || name == "Awake"))
                    StartCoroutine(mb, e);
                return result;
            }
            catch (TargetInvocationException ex)
            {
                Debug.LogException(ex.InnerException ?? ex);
                return null;
            }
        }

        internal static bool HasMethod(Component target, string name) { return FindMethod(target.GetType(), name) != null; }

        internal static void SendMessage(GameObject go, string method, object arg)
        {
            // A GameObject with no receiver is passed over silently, whereas Unity's default
            // RequireReceiver option logs an error.
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour && !c.destroyed) Call(c, method, arg);
        }

        // ---- components, activation ----
        internal static Component Attach(GameObject go, Component c)
        {
            c.owner = go;
            go.components.Add(c);
            c.EngineAttached();
            return c;
        }

        internal static void Awaken(Component c)
        {
            if (c.awoken || c.destroyed || !c.gameObject.activeInHierarchy) return;
            if (deferredAwake != null) { if (!deferredAwake.Contains(c)) deferredAwake.Add(c); return; }
            c.awoken = true;
            if (!(c is MonoBehaviour)) return;
            Call(c, "Awake");
            if (!c.destroyed && ((Behaviour)c).enabled && c.gameObject.activeInHierarchy) Call(c, "OnEnable");
        }

        internal static void FlushDeferred(List<Component> list)
        {
            foreach (Component c in list) Awaken(c);
        }

        static void Subtree(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (Transform t in go.transform.children.ToArray()) Subtree(t.gameObject, into);
        }

        internal static List<KeyValuePair<GameObject, bool>> ActivationSnapshot(GameObject go)
        {
            var all = new List<GameObject>();
            Subtree(go, all);
            return all.ConvertAll(g => new KeyValuePair<GameObject, bool>(g, g.activeInHierarchy));
        }

        internal static void ApplyActivation(List<KeyValuePair<GameObject, bool>> before)
        {
            foreach (var pair in before)
            {
                GameObject go = pair.Key;
                bool now = go.activeInHierarchy;
                if (now == pair.Value || go.destroyed) continue;
                foreach (Component c in go.components.ToArray())
                {
                    if (now)
                    {
                        if (!c.awoken) Awaken(c);
                        else if (c is MonoBehaviour mb && mb.enabled) Call(c, "OnEnable");
                    }
                    else if (c.awoken && c is MonoBehaviour mb && mb.enabled)
                    {
                        Call(c, "OnDisable");
                        coroutines.ForEach(r => { if (r.owner == mb) r.stopped = true; });
                    }
                }
            }
        }

        internal static List<T> Collect<T>(GameObject go, bool children, bool includeInactive, bool parents)
        {
            var found = new List<T>();
            var objects = new List<GameObject>();
            if (children) Subtree(go, objects);
            else if (parents) for (Transform t = go.transform; t != null; t = t.parentTransform) objects.Add(t.gameObject);
            else objects.Add(go);
            foreach (GameObject g in objects)
            {
                if ((children || parents) && !includeInactive && !g.activeInHierarchy) continue;
                foreach (Component c in g.components) if (c is T t && !c.destroyed) found.Add(t);
            }
            return found;
        }

        // ---- destroy ----
        internal static void ScheduleDestroy(Object obj, float delay) { pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + delay)); }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                var all = new List<GameObject>();
                Subtree(go, all);
                foreach (GameObject g in all)
                    foreach (Component c in g.components.ToArray())
                        if (c.awoken && c is MonoBehaviour mb && mb.enabled && g.activeInHierarchy) Call(c, "OnDisable");
                foreach (GameObject g in all)
                {
                    foreach (Component c in g.components.ToArray()) Finish(c);
                    g.destroyed = true;
                    Objects.Remove(g);
                }
                Transform p = go.transform.parentTransform;
                if (p != null) p.children.Remove(go.transform);
            }
            else if (obj is Component c && !(c is Transform))
            {
                if (c.awoken && c is MonoBehaviour mb && mb.enabled && c.gameObject.activeInHierarchy) Call(c, "OnDisable");
                Finish(c);
                c.gameObject.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        static void Finish(Component c)
        {
            if (c.destroyed) return;
            if (c.awoken && c is MonoBehaviour) Call(c, "OnDestroy");
            c.destroyed = true;
            c.EngineDetached();
            invokes.RemoveAll(i => i.target == c);
            coroutines.ForEach(r => { if (r.owner == c) r.stopped = true; });
        }

        // ---- Instantiate ----
        internal static Object Clone(Object original, Transform parent, bool worldStays, Vector3? position, Quaternion? rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>();
            var outer = deferredAwake;
            deferredAwake = new List<Component>();
            GameObject copy = CloneTree(source, map);
            copy.name = source.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Key is Component && !(pair.Key is Transform)) RemapFields(pair.Value, map);
            Transform t = copy.transform;
            if (parent != null) t.SetParent(parent, false);
            if (position.HasValue) { t.position = position.Value; t.rotation = rotation.Value; }
            else if (parent != null && worldStays) { t.position = source.transform.position; t.rotation = source.transform.rotation; }
            List<Component> toWake = deferredAwake;
            deferredAwake = outer;
            if (outer != null) outer.AddRange(toWake); else FlushDeferred(toWake);
            return original is GameObject ? copy : (Object)map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<object, object> map)
        {
            var copy = new GameObject(source.name);
            map[source] = copy;
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.SetActive(source.activeSelf);
            Transform st = source.transform, ct = copy.transform;
            if (st is RectTransform srt)
            {
                var rt = copy.AddComponent<RectTransform>();
                rt.sizeDelta = srt.sizeDelta; rt.pivot = srt.pivot; rt.anchorMin = srt.anchorMin; rt.anchorMax = srt.anchorMax;
                ct = rt;
            }
            ct.localPosition = st.localPosition;
            ct.localRotation = st.localRotation;
            ct.localScale = st.localScale;
            map[st] = ct;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                var clone = (Component)CloneObject(c);
                clone.owner = null;
                clone.awoken = false;
                clone.destroyed = false;
                clone.id = ++Object.nextId;
                if (clone is MonoBehaviour mb) mb.started = false;
                map[c] = clone;
                Attach(copy, clone);
            }
            foreach (Transform child in st.children)
            {
                GameObject cc = CloneTree(child.gameObject, map);
                cc.transform.SetParent(ct, false);
            }
            foreach (Component c in copy.components) if (!(c is Transform)) Awaken(c);
            return copy;
        }

        static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
        /// <summary>
        /// MemberwiseClone copies every field, private unserialized ones too, and shares any nested
        /// object that RemapFields does not replace. Unity's Instantiate copies only serialized
        /// fields and gives nested serializable objects their own copy.
        /// </summary>
        static object CloneObject(object o) { return memberwiseClone.Invoke(o, null); }

        static void RemapFields(object target, Dictionary<object, object> map)
        {
            for (Type t = target.GetType(); t != null && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(target);
                    if (v == null || f.FieldType.IsPrimitive || v is string) continue;
                    if (map.TryGetValue(v, out object mapped)) f.SetValue(target, mapped);
                    else if (v is Array arr && !arr.GetType().GetElementType().IsPrimitive)
                    {
                        var copy = (Array)arr.Clone();
                        for (int i = 0; i < copy.Length; i++)
                        {
                            object e = copy.GetValue(i);
                            if (e != null && map.TryGetValue(e, out object me)) copy.SetValue(me, i);
                        }
                        f.SetValue(target, copy);
                    }
                    else if (v is IList list && v.GetType().IsGenericType && !f.IsInitOnly)
                    {
                        var copy = (IList)Activator.CreateInstance(v.GetType());
                        foreach (object e in list) copy.Add(e != null && map.TryGetValue(e, out object me) ? me : e);
                        f.SetValue(target, copy);
                    }
                }
            }
        }

        // ---- Invoke and coroutines ----
        internal static void AddInvoke(MonoBehaviour target, string method, float delay)
        {
            invokes.Add(new InvokeEntry { target = target, method = method, due = Time.time + delay });
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner };
            // An inactive owner gets back a coroutine already marked finished. Unity instead logs
            // an error and starts nothing.
            if (routine == null || !owner.gameObject.activeInHierarchy) { co.finished = true; return co; }
            co.stack.Push(routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            while (!co.stopped && co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); co.stopped = true; break; }
                if (!more) { co.stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                if (y is WaitForSeconds w) co.waitingOn = Time.time + w.seconds;
                else co.waitingOn = y;
                return;
            }
            co.finished = true;
            coroutines.Remove(co);
        }

        static bool Ready(Coroutine co, string phase)
        {
            object w = co.waitingOn;
            if (w is float until) return phase == "update" && Time.time >= until;
            if (w is WaitForFixedUpdate) return phase == "fixed";
            if (w is WaitForEndOfFrame) return phase == "end";
            if (w is Coroutine other) return phase == "update" && other.finished;
            return phase == "update";
        }

        static void RunCoroutines(string phase)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.stopped) { coroutines.Remove(co); continue; }
                if (co.owner.destroyed) { co.stopped = true; continue; }
                if (Ready(co, phase)) Advance(co);
            }
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry e in invokes.ToArray())
            {
                if (!invokes.Contains(e) || Time.time < e.due) continue;
                invokes.Remove(e);
                if (!e.target.destroyed) Call(e.target, e.method);
            }
        }

        // ---- the frame ----
        static void ForEachBehaviour(Action<MonoBehaviour> action)
        {
            foreach (GameObject go in Objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour mb && !mb.destroyed && mb.awoken && mb.enabled && go.activeInHierarchy) action(mb);
            }
        }

        static void RunStarts()
        {
            ForEachBehaviour(mb =>
            {
                if (mb.started) return;
                mb.started = true;
                Call(mb, "Start");
            });
        }

        static void Message(string name) { ForEachBehaviour(mb => { if (mb.started && HasMethod(mb, name)) Call(mb, name); }); }

        internal static void Frame()
        {
            Input.BeginFrame();
            // Every frame advances time by exactly 1/60 s, whatever the real elapsed time; Unity
            // measures each frame instead.
            float dt = 1f / 60f;
            Time.Advance(dt);
            RunStarts();
            fixedAccumulator += Time.deltaTime;
            while (fixedAccumulator >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                Time.inFixedStep = true;
                Message("FixedUpdate");
                Physics2D.InternalStep(Time.fixedDeltaTime);
                RunCoroutines("fixed");
                Time.inFixedStep = false;
            }
            RunStarts();
            foreach (GameObject go in Objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                foreach (Component c in go.components.ToArray())
                    if (!c.destroyed && (!(c is Behaviour b) || b.enabled)) c.EngineUpdate();
            }
            Message("Update");
            RunInvokes();
            RunCoroutines("update");
            Message("LateUpdate");
            RunCoroutines("end");
            EndOfFrame();
        }

        static void EndOfFrame()
        {
            foreach (var pair in pendingDestroy.ToArray())
            {
                if (pair.Value > Time.time) continue;
                pendingDestroy.Remove(pair);
                DestroyNow(pair.Key);
            }
            if (pendingScene >= 0)
            {
                int index = pendingScene;
                pendingScene = -1;
                LoadSceneNow(index);
            }
        }

        internal static void LoadSceneNow(int index)
        {
            foreach (GameObject go in Objects.ToArray())
                if (!go.destroyed && go.transform.parentTransform == null && !go.keepOnLoad) DestroyNow(go);
            pendingDestroy.RemoveAll(p => p.Key.destroyed);
            SceneManagement.SceneManager.activeIndex = index;
            Time.timeSinceLevelLoad = 0f;
            if (Host.Scenes.TryGetValue(index, out Action build)) Host.Build(build);
        }
    }
}
