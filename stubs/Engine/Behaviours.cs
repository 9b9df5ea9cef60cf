// Stand-in for Unity's Component/Behaviour/MonoBehaviour: component lookups, the enabled flag, coroutines, Invoke, and the by-name messages (Awake, OnEnable, Start, Update...) found through reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        [NonSerialized] internal GameObject go;

        public GameObject gameObject => go;
        public Transform transform => go?.transformField;
        internal override string GetName() => go != null ? go.name : base.GetName();
        internal override void SetName(string value)
        {
            if (go != null)
            {
                go.name = value;
            }
            else
            {
                base.SetName(value);
            }
        }

        public T GetComponent<T>() => go.GetComponent<T>();
        public Component GetComponent(Type type) => go.GetComponent(type);
        public T[] GetComponents<T>() => go.GetComponents<T>();
        public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>(false);
        public T GetComponentInParent<T>() => go.GetComponentInParent<T>(false);
    }

    public class Behaviour : Component
    {
        [SerializeField] internal bool enabledField = true;
        public bool enabled
        {
            get => enabledField;
            set { if (enabledField == value) { return; } enabledField = value; EngineHost.Sync(this); }
        }
        public bool isActiveAndEnabled => enabledField && go != null && go.activeInHierarchy && !destroyed;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, live, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
            {
                throw new NullReferenceException("routine is null");
            }
            if (destroyed || !go.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the the game object '{name}' is inactive!");
                return null;
            }
            return Coroutines.Start(this, routine);
        }
        /// <summary>
        /// Only a Coroutine handle stops a routine here; Unity's StopCoroutine also takes an
        /// IEnumerator or a method name.
        /// </summary>
        public void StopCoroutine(Coroutine routine) => Coroutines.Stop(this, routine);

        public void Invoke(string methodName, float time) => Invokes.Add(this, methodName, time);
    }

    /// <summary>Finds Unity's by-name messages (any access level, inherited, no parameters) and calls them, logging exceptions as Unity does.</summary>
    static class Messages
    {
        static readonly Dictionary<(Type, string), MethodInfo> cache = new Dictionary<(Type, string), MethodInfo>();
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static MethodInfo Find(Type type, string name)
        {
            lock (cache)
            {
                if (cache.TryGetValue((type, name), out var m))
                {
                    return m;
                }
                for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    m = t.GetMethod(name, Flags, null, Type.EmptyTypes, null);
                }
                return cache[(type, name)] = m;
            }
        }

        internal static void Send(MonoBehaviour mb, string name)
        {
            var m = Find(mb.GetType(), name);
            if (m == null)
            {
                return;
            }
            var r = Call(mb, m);
            if (r is IEnumerator e && name == "Start" && !mb.destroyed && mb.go.activeInHierarchy)
            {
                mb.StartCoroutine(e);
            }
        }

        internal static object Call(object target, MethodInfo m)
        {
            try { return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null); }
            catch (Exception e) { EngineHost.ReportException(e); return null; }
        }
    }

    /// <summary>A script's place in the project's execution order: lower runs its messages first, 0 by default.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DefaultExecutionOrder : Attribute
    {
        /// <summary>
        /// The order is private here, while Unity's attribute exposes it as a public order
        /// property.
        /// </summary>
        readonly int order;

        public DefaultExecutionOrder(int order)
        {
            this.order = order;
        }

        static readonly Dictionary<Type, int> orders = new Dictionary<Type, int>();

        internal static int Of(MonoBehaviour mb)
        {
            if (!orders.TryGetValue(mb.GetType(), out int order))
            {
                order = orders[mb.GetType()] = mb.GetType().GetCustomAttribute<DefaultExecutionOrder>()?.order ?? 0;
            }
            return order;
        }
    }
}
