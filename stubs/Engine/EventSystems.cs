// Stand-in for Unity's UnityEngine.EventSystems: the pointer/selection handler interfaces, event data, EventSystem (selection, RaycastAll) and the ExecuteEvents-style dispatch that the host's pointer commands go through.
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
    public interface IDeselectHandler : IEventSystemHandler { void OnDeselect(BaseEventData eventData); }

    public class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() => isActiveAndEnabled;
    }

    public class BaseEventData { }

    /// <summary>
    /// Holds only gameObject here, while Unity's RaycastResult also carries the raycaster module,
    /// distance, depth, sorting and screen position.
    /// </summary>
    public struct RaycastResult
    {
        public GameObject gameObject { get; set; }
    }

    public class PointerEventData : BaseEventData
    {
        /// <summary>
        /// Only the left button exists in this stub, while Unity's InputButton also has Right and
        /// Middle.
        /// </summary>
        public enum InputButton { Left = 0 }
        public InputButton button { get; set; }
        public int clickCount { get; set; }
    }

    public class EventSystem : UIBehaviour
    {
        static EventSystem currentField;
        GameObject selected;
        bool selecting;

        /// <summary>The active EventSystem: set when one is enabled.</summary>
        public static EventSystem current => currentField != null ? currentField : null;
        public GameObject currentSelectedGameObject => selected != null ? selected : null;

        protected virtual void OnEnable()
        {
            if (currentField == null)
            {
                currentField = this;
            }
        }
        protected virtual void OnDisable()
        {
            if (currentField == this)
            {
                currentField = null;
            }
        }

        public void SetSelectedGameObject(GameObject selected) => SetSelectedGameObject(selected, new BaseEventData());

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
            // Unlike Unity, which raycasts at the pointer's screen position through its
            // raycasters, nothing is hit-tested here: the results are the host's last pointer
            // target and every one of its ancestors, so a parent counts as hit even if it has no
            // graphic.
            raycastResults.Clear();
            var target = Pointer.over;
            if (target == null || !target.activeInHierarchy)
            {
                return;
            }
            for (var t = target.transform; t != null; t = t.parent)
            {
                raycastResults.Add(new RaycastResult { gameObject = t.gameObject });
            }
        }

        internal static void ResetCurrent() => currentField = null;
    }

    /// <summary>ExecuteEvents' dispatch: handlers are the active-and-enabled components of an object implementing the interface.</summary>
    static class Dispatch
    {
        static bool Valid(Component c) => c is Behaviour b ? b.isActiveAndEnabled : c.gameObject.activeInHierarchy;

        internal static void Execute<T>(GameObject target, Action<T> call) where T : class, IEventSystemHandler
        {
            if (target == null || !target.activeInHierarchy)
            {
                return;
            }
            foreach (var c in target.components.ToArray())
            {
                if (!(c is T h) || c.destroyed || !Valid(c))
                {
                    continue;
                }
                try { call(h); }
                catch (Exception e) { EngineHost.ReportException(e); }
            }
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

        internal static void ExecuteHierarchy<T>(GameObject target, Action<T> call) where T : class, IEventSystemHandler
        {
            var h = GetHandler<T>(target);
            if (h != null)
            {
                Execute(h, call);
            }
        }
    }

    /// <summary>The single pointer that the host moves over objects and presses (left button).</summary>
    static class Pointer
    {
        internal static GameObject over;        // what RaycastAll reports
        internal static GameObject enterTarget; // the last target entered
        internal static readonly List<GameObject> hovered = new List<GameObject>();

        /// <summary>As Unity's raycaster: nothing under an enabled CanvasGroup with blocksRaycasts off can be hit.</summary>
        internal static GameObject Hit(GameObject target) => target != null && CanvasGroup.AnyOff(target.transform, g => g.blocksRaycasts) ? null : target;

        /// <summary>
        /// Enter and Down get a click count of 0, whereas Unity's input module sets it to at least
        /// 1 on a press; Click takes its count from the host instead of timing the clicks as Unity
        /// does.
        /// </summary>
        static PointerEventData Data(int clicks = 0) => new PointerEventData { button = PointerEventData.InputButton.Left, clickCount = clicks };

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
            var data = Data();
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
            var data = Data();
            // As Unity: pressing outside the selection's own handler object clears the selection.
            var es = EventSystem.current;
            if (es != null && Dispatch.GetHandler<ISelectHandler>(target) != es.currentSelectedGameObject)
            {
                es.SetSelectedGameObject(null, data);
            }
            Dispatch.ExecuteHierarchy<IPointerDownHandler>(target, h => h.OnPointerDown(data));
        }

        internal static void Click(GameObject target, int clickCount)
        {
            over = target = Hit(target);
            var data = Data(clickCount);
            Dispatch.ExecuteHierarchy<IPointerClickHandler>(target, h => h.OnPointerClick(data));
        }

        internal static void Reset() { over = enterTarget = null; hovered.Clear(); }
    }
}
