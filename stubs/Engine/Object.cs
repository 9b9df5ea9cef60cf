// Stand-in for Unity's UnityEngine.Object: identity, the "destroyed object equals null" rule, Instantiate (clones a hierarchy and remaps references) and Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        [NonSerialized] int instanceId = System.Threading.Interlocked.Increment(ref lastId);
        [NonSerialized] string objectName = "";
        [NonSerialized] internal bool destroyed;

        public string name { get => GetName(); set => SetName(value); }
        internal virtual string GetName() => objectName;
        internal virtual void SetName(string value) => objectName = value ?? "";

        static bool IsNull(Object o) => o is null || o.destroyed;
        public static implicit operator bool(Object exists) => !IsNull(exists);
        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            if (xn || yn)
            {
                return xn && yn;
            }
            return ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) => !(x == y);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
        public override int GetHashCode() => instanceId;
        public override string ToString() => IsNull(this) ? "null" : $"{name} ({GetType().FullName})";

        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Instantiate((Object)original, parent);

        public static Object Instantiate(Object original, Transform parent)
        {
            if (IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            // Only a GameObject can be cloned here, because passing a Component fails this cast
            // with an InvalidCastException; Unity clones that component's GameObject and returns
            // the matching component of the copy.
            GameObject srcGo = (GameObject)original;
            var map = new Dictionary<Object, Object>();
            GameObject clone;
            EngineHost.suspendWake++;
            try
            {
                clone = Cloner.CloneTree(srcGo, map);
                clone.name = srcGo.name + "(Clone)";
                Cloner.CopyAllFields(map);
                clone.transform.SetParent(parent, false);
            }
            finally { EngineHost.suspendWake--; }
            EngineHost.SyncTree(clone);
            return clone;
        }

        public static void Destroy(Object obj)
        {
            if (IsNull(obj))
            {
                return;
            }
            EngineHost.QueueDestroy(obj);
        }
        public static void DestroyImmediate(Object obj) => EngineHost.DestroyNow(obj);
    }

    /// <summary>Instantiate's copying: Unity's serialization rules (public or [SerializeField] fields of serializable types), with references into the cloned hierarchy pointed at the clones.</summary>
    static class Cloner
    {
        static readonly Assembly engine = typeof(Object).Assembly;
        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
        static readonly object Skip = new object();

        internal static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, src.transform.GetType() == typeof(RectTransform));
            go.activeSelfField = src.activeSelfField;
            map[src] = go;
            map[src.transform] = go.transform;
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed)
                {
                    continue;
                }
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                go.AttachComponent(copy);
                map[c] = copy;
            }
            foreach (var child in src.transform.children.ToArray())
            {
                CloneTree(child.gameObject, map).transform.SetParent(go.transform, false);
            }
            return go;
        }

        internal static void CopyAllFields(Dictionary<Object, Object> map)
        {
            foreach (var kv in map)
            {
                if (kv.Key is Component src)
                {
                    CopyFields(src, kv.Value, src.GetType(), map, 0);
                }
            }
        }

        static FieldInfo[] Fields(Type t)
        {
            lock (fieldCache)
            {
                if (fieldCache.TryGetValue(t, out var f))
                {
                    return f;
                }
                var list = new List<FieldInfo>();
                for (var tt = t; tt != null && tt != typeof(object); tt = tt.BaseType)
                {
                    foreach (var fi in tt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (IsSerialized(fi))
                        {
                            list.Add(fi);
                        }
                    }
                }
                return fieldCache[t] = list.ToArray();
            }
        }

        static bool IsSerialized(FieldInfo f)
        {
#pragma warning disable SYSLIB0050 // [NonSerialized] is how fields opt out, as in Unity
            if (f.IsInitOnly || f.IsLiteral || (f.Attributes & FieldAttributes.NotSerialized) != 0)
            {
                return false;
            }
#pragma warning restore SYSLIB0050
            if (f.DeclaringType.Assembly == engine)
            {
                return true; // the stand-in's own state (marked [NonSerialized] where it must not be copied)
            }
            return f.IsPublic || f.IsDefined(typeof(SerializeField), true);
        }

        static void CopyFields(object src, object dst, Type t, Dictionary<Object, Object> map, int depth)
        {
            foreach (var f in Fields(t))
            {
                object v = CopyValue(f.GetValue(src), f.FieldType, map, depth);
                if (!ReferenceEquals(v, Skip))
                {
                    f.SetValue(dst, v);
                }
            }
        }

        /// <summary>The types Unity serializes: primitives, enums, strings, Object references, the engine's value types, [Serializable] classes and structs, and one-dimensional arrays and Lists of those.</summary>
        static bool IsSerializable(Type t, bool allowCollection = true)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t))
            {
                return true;
            }
            if (t.IsArray)
            {
                return allowCollection && t.GetArrayRank() == 1 && IsSerializable(t.GetElementType(), false);
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                return allowCollection && IsSerializable(t.GetGenericArguments()[0], false);
            }
            if (t.Assembly == engine && t.IsValueType)
            {
                return true;
            }
            if (t.IsGenericType || t.IsAbstract || t.IsInterface || t.Assembly == typeof(object).Assembly)
            {
                return false;
            }
            return t.IsDefined(typeof(SerializableAttribute), false);
        }

        /// <summary>A copy of a serialized value with Object references remapped into the clone; Skip for what Unity does not serialize.</summary>
        static object CopyValue(object v, Type declared, Dictionary<Object, Object> map, int depth)
        {
            if (depth > 10 || !IsSerializable(declared))
            {
                return Skip;
            }
            if (typeof(Object).IsAssignableFrom(declared))
            {
                return v is Object o && map.TryGetValue(o, out var m) ? m : v;
            }
            if (declared.IsPrimitive || declared.IsEnum || declared.Assembly == engine && declared.IsValueType)
            {
                return v;
            }
            if (declared == typeof(string))
            {
                return v ?? "";
            }
            if (declared.IsArray)
            {
                var et = declared.GetElementType();
                var a = (Array)v;
                var r = Array.CreateInstance(et, a?.Length ?? 0);
                for (int i = 0; i < r.Length; i++)
                {
                    r.SetValue(CopyValue(a.GetValue(i), et, map, depth + 1), i);
                }
                return r;
            }
            if (declared.IsGenericType)
            {
                var et = declared.GetGenericArguments()[0];
                var r = (IList)Activator.CreateInstance(declared);
                if (v != null)
                {
                    foreach (var e in (IList)v)
                    {
                        r.Add(CopyValue(e, et, map, depth + 1));
                    }
                }
                return r;
            }
            // a [Serializable] class or struct: a new instance with its serialized fields copied
            object copy = declared.IsValueType ? Activator.CreateInstance(declared) : CreateInstance(declared);
            if (v != null)
            {
                CopyFields(v, copy, declared, map, depth + 1);
            }
            return copy;
        }

        static object CreateInstance(Type t)
        {
            var ctor = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return ctor != null ? ctor.Invoke(null) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
        }
    }
}
