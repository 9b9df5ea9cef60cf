// Stand-in for Unity's UnityEngine.GameObject: a named node holding components (always a Transform first) and its active state.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] internal Transform transformField;
        [NonSerialized] internal bool activeSelfField = true;

        public GameObject(string name) : this(name, false) { }

        /// <summary>Creates the object with these components; a RectTransform among them becomes its transform.</summary>
        public GameObject(string name, params Type[] components) : this(name, Array.IndexOf(components ?? Type.EmptyTypes, typeof(RectTransform)) >= 0)
        {
            foreach (var t in components ?? Type.EmptyTypes)
            {
                if (!typeof(Transform).IsAssignableFrom(t))
                {
                    AddComponent(t);
                }
            }
        }

        internal GameObject(string name, bool rectTransform)
        {
            this.name = name;
            var tr = rectTransform ? new RectTransform() : new Transform();
            tr.go = this;
            transformField = tr;
            components.Add(tr);
            EngineHost.RegisterRoot(this);
        }

        public Transform transform => transformField;
        public GameObject gameObject => this;

        public bool activeSelf => activeSelfField;
        public bool activeInHierarchy
        {
            get
            {
                for (var t = transformField; t != null; t = t.parentField)
                {
                    if (!t.go.activeSelfField)
                    {
                        return false;
                    }
                }
                // A destroyed object answers false here, where Unity throws
                // MissingReferenceException.
                return !destroyed;
            }
        }

        public void SetActive(bool value)
        {
            // A destroyed object ignores SetActive here, where Unity throws
            // MissingReferenceException.
            if (activeSelfField == value || destroyed)
            {
                return;
            }
            activeSelfField = value;
            EngineHost.SyncTree(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
            {
                throw new ArgumentException("AddComponent: not a concrete component type: " + componentType);
            }
            foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(rc.m_Type0) == null)
                {
                    AddComponent(rc.m_Type0);
                }
            }
            var c = (Component)Activator.CreateInstance(componentType, true);
            AttachComponent(c);
            EngineHost.Sync(c);
            return c;
        }

        internal void AttachComponent(Component c)
        {
            c.go = this;
            components.Add(c);
            if (c is MonoBehaviour mb)
            {
                // In the project's script execution order: a lower DefaultExecutionOrder runs first
                int order = DefaultExecutionOrder.Of(mb);
                // Scripts with equal order keep the order they were added in, because each goes
                // after the last one whose order is not above its own; Unity promises no order
                // among equals.
                int at = EngineHost.behaviours.FindLastIndex(b => DefaultExecutionOrder.Of(b) <= order);
                EngineHost.behaviours.Insert(at + 1, mb);
            }
        }

        /// <summary>
        /// A type that is neither a component nor implemented by one gives default here, where
        /// Unity throws ArgumentException.
        /// </summary>
        public T GetComponent<T>() => GetComponent(typeof(T)) is T t ? t : default;
        public Component GetComponent(Type type)
        {
            foreach (var c in components)
            {
                if (!c.destroyed && type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }
        public T[] GetComponents<T>() => Collect<T>(new List<T>()).ToArray();
        List<T> Collect<T>(List<T> into)
        {
            foreach (var c in components)
            {
                if (!c.destroyed && c is T t)
                {
                    into.Add(t);
                }
            }
            return into;
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            var all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default;
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            Walk(this, list, includeInactive);
            return list.ToArray();
        }
        static void Walk<T>(GameObject g, List<T> list, bool includeInactive)
        {
            if (!includeInactive && !g.activeInHierarchy)
            {
                return;
            }
            g.Collect(list);
            foreach (var ch in g.transformField.children.ToArray())
            {
                Walk(ch.go, list, includeInactive);
            }
        }

        public T GetComponentInParent<T>(bool includeInactive)
        {
            for (var t = transformField; t != null; t = t.parentField)
            {
                if (!includeInactive && !t.go.activeInHierarchy)
                {
                    continue;
                }
                var c = t.go.GetComponent<T>();
                if (c != null)
                {
                    return c;
                }
            }
            return default;
        }
    }
}
