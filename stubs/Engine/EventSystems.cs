// Stand-in for Unity's UnityEngine.EventSystems: the pointer/selection handler interfaces, event data, EventSystem (selection, RaycastAll) and the ExecuteEvents-style dispatch that the host's pointer commands go through.
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
    public interface IDeselectHandler : IEventSystemHandler { void OnDeselect(BaseEventData eventData); }
    public interface ISubmitHandler : IEventSystemHandler { void OnSubmit(BaseEventData eventData); }

    public class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() => isActiveAndEnabled;
    }

    public class BaseEventData
    {
        readonly EventSystem system;
        public BaseEventData(EventSystem eventSystem) { system = eventSystem; }
        public bool used { get; private set; }
        public void Use() => used = true;
        public void Reset() => used = false;
        public GameObject selectedObject
        {
            get => system != null ? system.currentSelectedGameObject : null;
            set { if (system != null)
                {
                    system.SetSelectedGameObject(value, this);
                }
            }
        }
    }

    public struct RaycastResult
    {
        public GameObject gameObject { get; set; }
        public float distance;
        public int index;
        public Vector2 screenPosition;
        public bool isValid => gameObject != null;
        public void Clear() => this = default;
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left = 0, Right = 1, Middle = 2 }
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public InputButton button { get; set; }
        public int clickCount { get; set; }
        public float clickTime { get; set; }
        public Vector2 position { get; set; }
        public Vector2 pressPosition { get; set; }
        public int pointerId { get; set; } = -1;
        public GameObject pointerEnter { get; set; }
        public GameObject pointerPress { get; set; }
        public GameObject rawPointerPress { get; set; }
        public RaycastResult pointerCurrentRaycast { get; set; }
        public RaycastResult pointerPressRaycast { get; set; }
        public List<GameObject> hovered = new List<GameObject>();
        public bool eligibleForClick { get; set; }
    }

    public class EventSystem : UIBehaviour
    {
        static EventSystem currentField;
        GameObject selected;
        bool selecting;

        /// <summary>The active EventSystem: set when one is enabled (or by the host).</summary>
        public static EventSystem current
        {
            get => currentField != null ? currentField : null;
            set => currentField = value;
        }
        public GameObject currentSelectedGameObject => selected != null ? selected : null;
        public GameObject firstSelectedGameObject { get; set; }
        public bool sendNavigationEvents { get; set; } = true;

        protected virtual void OnEnable() { if (currentField == null)
            {
                currentField = this;
            }
        }
        protected virtual void OnDisable() { if (currentField == this)
            {
                currentField = null;
            }
        }

        public void SetSelectedGameObject(GameObject selected) => SetSelectedGameObject(selected, new BaseEventData(this));

        /// <summary>Sends IDeselectHandler to the old selection and ISelectHandler to the new one.</summary>
        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
        {
            if (selecting) { Debug.LogError("Attempting to select " + selected + " while already selecting an object."); return; }
            selecting = true;
            try
            {
                if (selected == this.selected)
                {
                    return;
                }
                var old = this.selected;
                Dispatch.Execute<IDeselectHandler>(old, h => h.OnDeselect(pointer));
                this.selected = selected;
                Dispatch.Execute<ISelectHandler>(selected, h => h.OnSelect(pointer));
            }
            finally { selecting = false; }
        }

        /// <summary>The object under the pointer (the host's last pointer target) and its active ancestors, nearest first.</summary>
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
            var target = Pointer.over;
            if (target == null || !target.activeInHierarchy)
            {
                return;
            }
            int i = 0;
            for (var t = target.transform; t != null; t = t.parent)
            {
                raycastResults.Add(new RaycastResult { gameObject = t.gameObject, index = i++, screenPosition = eventData?.position ?? default });
            }
        }

        public bool IsPointerOverGameObject() => Pointer.over != null && Pointer.over.activeInHierarchy;
        public bool IsPointerOverGameObject(int pointerId) => IsPointerOverGameObject();

        internal static void ResetCurrent() => currentField = null;
        internal void ClearSelection() => selected = null;
    }

    /// <summary>ExecuteEvents' dispatch: handlers are the active-and-enabled components of an object implementing the interface.</summary>
    static class Dispatch
    {
        static bool Valid(Component c) => c is Behaviour b ? b.isActiveAndEnabled : c.gameObject.activeInHierarchy;

        /// <summary>Calls every handler of type T on the object; true if there was one.</summary>
        internal static bool Execute<T>(GameObject target, Action<T> call) where T : class, IEventSystemHandler
        {
            if (target == null || !target.activeInHierarchy)
            {
                return false;
            }
            bool any = false;
            foreach (var c in target.components.ToArray())
            {
                if (!(c is T h) || c.destroyed || !Valid(c))
                {
                    continue;
                }
                any = true;
                try { call(h); }
                catch (Exception e) { EngineHost.ReportException(e); }
            }
            return any;
        }

        /// <summary>The nearest object (self, then ancestors) that has a handler of type T.</summary>
        internal static GameObject GetHandler<T>(GameObject target) where T : class, IEventSystemHandler
        {
            for (var t = target != null ? target.transform : null; t != null; t = t.parent)
            {
                foreach (var c in t.gameObject.components)
                {
                    if (c is T && !c.destroyed && Valid(c))
                    {
                        return t.gameObject;
                    }
                }
            }
            return null;
        }

        internal static GameObject ExecuteHierarchy<T>(GameObject target, Action<T> call) where T : class, IEventSystemHandler
        {
            var h = GetHandler<T>(target);
            if (h != null)
            {
                Execute(h, call);
            }
            return h;
        }
    }

    /// <summary>The single pointer that the host moves over objects and presses (left button).</summary>
    static class Pointer
    {
        internal static GameObject over;        // what RaycastAll reports
        internal static GameObject enterTarget; // eventData.pointerEnter
        internal static readonly List<GameObject> hovered = new List<GameObject>();
        internal static GameObject pressed;

        /// <summary>As Unity's raycaster: nothing under an enabled CanvasGroup with blocksRaycasts off can be hit.</summary>
        internal static GameObject Hit(GameObject target)
        {
            for (var t = target != null ? target.transform : null; t != null; t = t.parent)
            {
                bool stop = false;
                foreach (var c in t.gameObject.components)
                {
                    if (c is CanvasGroup g && g.isActiveAndEnabled)
                    {
                        if (!g.blocksRaycasts)
                        {
                            return null;
                        }
                        stop |= g.ignoreParentGroups;
                    }
                }
                if (stop)
                {
                    break;
                }
            }
            return target;
        }

        static PointerEventData Data(GameObject target, int clicks = 0)
        {
            var d = new PointerEventData(EventSystem.current)
            {
                button = PointerEventData.InputButton.Left,
                clickCount = clicks,
                clickTime = Time.unscaledTime,
                position = Input.mousePosition,
                pointerEnter = enterTarget,
                pointerPress = pressed,
                rawPointerPress = pressed,
                pointerCurrentRaycast = new RaycastResult { gameObject = target },
            };
            d.hovered.AddRange(hovered);
            return d;
        }

        /// <summary>Exit on the previous chain's objects that are not shared with the new one, then enter on the new chain's others (nearest first).</summary>
        internal static void Enter(GameObject target)
        {
            over = target = Hit(target);
            if (target == enterTarget && target != null)
            {
                return;
            }
            var newChain = new List<GameObject>();
            for (var t = target != null ? target.transform : null; t != null; t = t.parent)
            {
                newChain.Add(t.gameObject);
            }
            var data = Data(target);
            foreach (var g in hovered.ToArray())
            {
                if (newChain.Contains(g))
                {
                    continue;
                }
                hovered.Remove(g);
                Dispatch.Execute<IPointerExitHandler>(g, h => h.OnPointerExit(data));
            }
            enterTarget = target;
            data.pointerEnter = target;
            foreach (var g in newChain)
            {
                if (hovered.Contains(g))
                {
                    continue;
                }
                hovered.Add(g);
                Dispatch.Execute<IPointerEnterHandler>(g, h => h.OnPointerEnter(data));
            }
        }

        internal static void Down(GameObject target)
        {
            over = target = Hit(target);
            var data = Data(target);
            data.pressPosition = data.position;
            data.pointerPressRaycast = data.pointerCurrentRaycast;
            // As Unity: pressing outside the selection's own handler object clears the selection.
            var es = EventSystem.current;
            if (es != null && Dispatch.GetHandler<ISelectHandler>(target) != es.currentSelectedGameObject)
            {
                es.SetSelectedGameObject(null, data);
            }
            pressed = Dispatch.ExecuteHierarchy<IPointerDownHandler>(target, h => h.OnPointerDown(data)) ?? Dispatch.GetHandler<IPointerClickHandler>(target);
        }

        internal static void Up(GameObject target)
        {
            over = target = Hit(target);
            var data = Data(target);
            Dispatch.ExecuteHierarchy<IPointerUpHandler>(target, h => h.OnPointerUp(data));
            pressed = null;
        }

        internal static void Click(GameObject target, int clickCount)
        {
            over = target = Hit(target);
            var data = Data(target, clickCount);
            data.pointerPress = Dispatch.GetHandler<IPointerClickHandler>(target);
            Dispatch.ExecuteHierarchy<IPointerClickHandler>(target, h => h.OnPointerClick(data));
        }

        internal static void Reset() { over = enterTarget = pressed = null; hovered.Clear(); }
    }
}
