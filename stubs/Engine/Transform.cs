// Stand-in for Unity's UnityEngine.Transform/RectTransform: the parent/child hierarchy in sibling order with stored positions, rotations, scales, sizes and anchors (no layout), plus RectTransformUtility.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        [NonSerialized] internal Transform parentField;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 localPositionField;
        internal Quaternion localRotationField = Quaternion.identity;
        internal Vector3 localScaleField = Vector3.one;

        protected internal Transform() { }

        public Transform parent { get => parentField; set => SetParent(value, true); }
        public int childCount => children.Count;
        public Transform GetChild(int index)
        {
            if (index < 0 || index >= children.Count)
            {
                throw new UnityException("Transform child out of bounds");
            }
            return children[index];
        }

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentField)
            {
                return;
            }
            for (var t = p; t != null; t = t.parentField)
            {
                if (t == this) { Debug.LogError("SetParent: a transform cannot be its own ancestor."); return; }
            }
            Vector3 pos = position; Quaternion rot = rotation;
            if (parentField != null)
            {
                parentField.children.Remove(this);
            }
            else
            {
                EngineHost.roots.Remove(go);
            }
            parentField = p;
            if (p != null)
            {
                p.children.Add(this);
            }
            else if (!go.destroyed)
            {
                EngineHost.roots.Add(go);
            }
            if (worldPositionStays) { position = pos; rotation = rot; }
            EngineHost.SyncTree(go);
        }

        public int GetSiblingIndex() => parentField != null ? parentField.children.IndexOf(this) : EngineHost.roots.IndexOf(go);
        public void SetSiblingIndex(int index)
        {
            // A root object keeps its place in this stub, unlike Unity, which reorders root
            // objects in the scene.
            if (parentField == null)
            {
                return;
            }
            var list = parentField.children;
            list.Remove(this);
            list.Insert(Math.Clamp(index, 0, list.Count), this);
        }
        public void SetAsFirstSibling() => SetSiblingIndex(0);

        /// <summary>The child with this name, or a path of names separated by '/'.</summary>
        public Transform Find(string n)
        {
            Transform cur = this;
            foreach (var part in n.Split('/'))
            {
                Transform next = null;
                foreach (var c in cur.children)
                {
                    if (c.name == part) { next = c; break; }
                }
                if (next == null)
                {
                    return null;
                }
                cur = next;
            }
            return cur;
        }

        /// <summary>Walks the children by index, so the list may change while it is walked (as Unity's enumerator).</summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < children.Count; i++)
            {
                yield return children[i];
            }
        }

        public Vector3 localPosition { get => localPositionField; set => localPositionField = value; }
        public Vector3 position
        {
            // The world position here is the sum of the parents' positions, ignoring their
            // rotation and scale, which Unity applies.
            get => parentField == null ? localPositionField : parentField.position + localPositionField;
            set => localPositionField = parentField == null ? value : value - parentField.position;
        }
        public Quaternion rotation
        {
            get => parentField == null ? localRotationField : parentField.rotation * localRotationField;
            set => localRotationField = parentField == null ? value : Quaternion.Inverse(parentField.rotation) * value;
        }
        public Vector3 localEulerAngles { get => localRotationField.eulerAngles; set => localRotationField = Quaternion.Euler(value); }
        public Vector3 eulerAngles => rotation.eulerAngles;
        public Vector3 localScale { get => localScaleField; set => localScaleField = value; }
    }

    public sealed class RectTransform : Transform
    {
        internal RectTransform() { }
        public Vector2 anchorMin { get; set; }
        public Vector2 anchorMax { get; set; }
        public Vector2 anchoredPosition { get; set; }
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        /// <summary>The corners relative to the anchors, around a centred pivot, as Unity keeps them.</summary>
        public Vector2 offsetMin { get => anchoredPosition - Half(sizeDelta); set { Vector2 d = value - offsetMin; sizeDelta -= d; anchoredPosition += Half(d); } }
        public Vector2 offsetMax { get => anchoredPosition + Half(sizeDelta); set { Vector2 d = value - offsetMax; sizeDelta += d; anchoredPosition += Half(d); } }
        static Vector2 Half(Vector2 v) => new Vector2(v.x / 2, v.y / 2);

        /// <summary>
        /// The rect starts at 0,0 and is sizeDelta large; in Unity the rect is placed relative to
        /// the pivot and includes the anchors' spread.
        /// </summary>
        public Rect rect => new Rect(0, 0, sizeDelta.x, sizeDelta.y);
    }

    public static class RectTransformUtility
    {
        /// <summary>Nothing is laid out, so the screen point is taken as the world point.</summary>
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = screenPoint;
            // Always true here, while Unity returns false when the screen ray misses the
            // rectangle's plane.
            return true;
        }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }
}
