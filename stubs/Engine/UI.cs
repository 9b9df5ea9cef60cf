// Stand-in for Unity's uGUI (UnityEngine.UI: Graphic, Image, RawImage, Selectable, Button, Toggle, Slider, Scrollbar, ScrollRect, VerticalLayoutGroup, ContentSizeFitter, LayoutRebuilder) and UnityEngine.CanvasGroup: values are stored, nothing is drawn or laid out.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public interface ICanvasRaycastFilter { }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;

        /// <summary>
        /// The walk always goes up to the root; this CanvasGroup has no ignoreParentGroups, which
        /// in Unity stops the walk at that group.
        /// </summary>
        internal static bool AnyOff(Transform t, Func<CanvasGroup, bool> flag)
        {
            for (; t != null; t = t.parent)
            {
                foreach (var g in t.GetComponents<CanvasGroup>())
                {
                    if (g.isActiveAndEnabled && !flag(g))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : UIBehaviour
    {
        static Material defaultMaterial;
        Color colorField = Color.white;
        Material materialField;
        bool raycastTargetField = true;

        public virtual Color color { get => colorField; set => colorField = value; }
        /// <summary>The assigned material, or the shared default one when none is assigned.</summary>
        public virtual Material material
        {
            get => materialField != null ? materialField : defaultMaterial ??= new Material((Shader)null) { name = "Default UI Material" };
            set => materialField = value;
        }
        public virtual bool raycastTarget { get => raycastTargetField; set => raycastTargetField = value; }
        public RectTransform rectTransform => transform as RectTransform;
    }

    public class Image : Graphic
    {
        float fill = 1f;
        public Sprite sprite { get; set; }
        public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
    }

    public class RawImage : Graphic { }

    /// <summary>A press selects it (through the EventSystem), as in Unity.</summary>
    public class Selectable : UIBehaviour, IPointerDownHandler
    {
        bool interactableField = true;
        public bool interactable { get => interactableField; set => interactableField = value; }
        public Graphic targetGraphic { get; set; }
        public virtual void Select()
        {
            if (EventSystem.current != null)
            {
                EventSystem.current.SetSelectedGameObject(gameObject);
            }
        }
        public bool IsInteractable() => interactableField && !CanvasGroup.AnyOff(transform, g => g.interactable);
        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left && IsInteractable())
            {
                Select();
            }
        }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        [NonSerialized] ButtonClickedEvent onClickField = new ButtonClickedEvent();
        public ButtonClickedEvent onClick => onClickField;
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left && IsActive() && IsInteractable())
            {
                onClickField.Invoke();
            }
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable] public class ToggleEvent : UnityEvent<bool> { }
        [NonSerialized] ToggleEvent onValueChangedField = new ToggleEvent();
        bool isOnField;
        public ToggleEvent onValueChanged => onValueChangedField;
        public bool isOn
        {
            get => isOnField;
            set { if (isOnField == value) { return; } isOnField = value; onValueChangedField.Invoke(value); }
        }
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left && IsActive() && IsInteractable())
            {
                isOn = !isOn;
            }
        }
    }

    public class Slider : Selectable
    {
        [Serializable] public class SliderEvent : UnityEvent<float> { }
        [NonSerialized] SliderEvent onValueChangedField = new SliderEvent();
        float maxField = 1f, valueField;
        public SliderEvent onValueChanged => onValueChangedField;
        public float maxValue { get => maxField; set { maxField = value; Set(valueField); } }
        public float value { get => valueField; set => Set(value); }
        void Set(float v)
        {
            // The range is fixed from 0 to maxValue in either order, as this stub has no minValue
            // or wholeNumbers, which Unity's Slider has.
            v = Mathf.Clamp(v, Math.Min(0, maxField), Math.Max(0, maxField));
            if (v == valueField)
            {
                return;
            }
            valueField = v;
            onValueChangedField.Invoke(v);
        }
    }

    public class Scrollbar : Selectable
    {
        float valueField;
        /// <summary>
        /// Setting the value fires no event here, unlike Unity, whose Scrollbar raises
        /// onValueChanged.
        /// </summary>
        public float value { get => valueField; set => valueField = Mathf.Clamp01(value); }
    }

    public class ScrollRect : UIBehaviour
    {
        float vertical = 1f;
        public RectTransform content { get; set; }
        public RectTransform viewport { get; set; }
        public float verticalNormalizedPosition { get => vertical; set => vertical = Mathf.Clamp01(value); }
    }

    public class VerticalLayoutGroup : UIBehaviour
    {
        /// <summary>
        /// padding and spacing cannot be set here, and spacing stays 0, unlike Unity, where both
        /// are settable.
        /// </summary>
        public RectOffset padding { get; } = new RectOffset();
        public float spacing { get; }
    }

    public class ContentSizeFitter : UIBehaviour { }

    public static class LayoutRebuilder
    {
        /// <summary>Nothing is laid out: the stored sizes and positions stay as they are.</summary>
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { }
    }
}
