// Stand-in for Unity's GameObject (plain engine stand-in, not Unity's code).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal Transform transformComponent;
        internal bool keepOnLoad;
        bool selfActive = true;

        /// <summary>
        /// Any string is accepted here, while Unity throws when a tag not defined in the project is
        /// assigned.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] componentTypes)
        {
            this.name = name;
            Engine.Objects.Add(this);
            transformComponent = (Transform)Engine.Attach(this, new Transform());
            foreach (Type t in componentTypes) AddComponent(t);
        }

        public Transform transform { get { return transformComponent; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return selfActive; } }
        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !selfActive) return false;
                Transform p = transformComponent.parentTransform;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
        /// <summary>
        /// This stub always gives the active scene, while Unity gives the scene the object belongs
        /// to.
        /// </summary>
        public SceneManagement.Scene scene { get { return SceneManagement.SceneManager.GetActiveScene(); } }

        public void SetActive(bool value)
        {
            if (selfActive == value || destroyed) return;
            var before = Engine.ActivationSnapshot(this);
            selfActive = value;
            Engine.ApplyActivation(before);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            if (c is RectTransform rt && !(transformComponent is RectTransform))
            {
                Transform old = transformComponent;
                rt.CopyFrom(old);
                components.Remove(old);
                transformComponent = rt;
                Engine.Attach(this, rt);
                return rt;
            }
            Engine.Attach(this, c);
            Engine.Awaken(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (Component c in components) if (c.GetType().Name == type) return c;
            return null;
        }
        public bool TryGetComponent<T>(out T component) { component = GetComponent<T>(); return component != null; }
        public T[] GetComponents<T>() { return Engine.Collect<T>(this, false, true, false).ToArray(); }
        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            List<T> all = Engine.Collect<T>(this, true, includeInactive, false);
            return all.Count > 0 ? all[0] : default(T);
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return Engine.Collect<T>(this, true, includeInactive, false).ToArray(); }
        public T GetComponentInParent<T>()
        {
            List<T> all = Engine.Collect<T>(this, false, false, true);
            return all.Count > 0 ? all[0] : default(T);
        }
        public T[] GetComponentsInParent<T>(bool includeInactive = false) { return Engine.Collect<T>(this, false, includeInactive, true).ToArray(); }

        public static GameObject Find(string name)
        {
            bool rooted = name.StartsWith("/");
            string[] path = name.Trim('/').Split('/');
            foreach (GameObject go in Engine.Objects)
            {
                if (!go.activeInHierarchy || go.name != path[path.Length - 1]) continue;
                Transform t = go.transform;
                bool ok = true;
                for (int i = path.Length - 2; i >= 0 && ok; i--)
                {
                    t = t.parentTransform;
                    ok = t != null && t.name == path[i];
                }
                if (ok && (!rooted || t.parentTransform == null)) return go;
            }
            return null;
        }
    }
}
