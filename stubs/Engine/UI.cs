// Stand-in for Unity's uGUI (UnityEngine.UI: Graphic, Image, RawImage, Selectable, Button, Toggle, Slider, Scrollbar, ScrollRect, layout groups, LayoutRebuilder, Canvas, CanvasScaler, Mask) and UnityEngine.CanvasGroup/Canvas: values are stored, nothing is drawn or laid out.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }

    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    public sealed class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
        public float scaleFactor { get; set; } = 1f;
        public int sortingOrder { get; set; }
        public bool overrideSorting { get; set; }
    }
}

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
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

    public class MaskableGraphic : Graphic
    {
        public bool maskable { get; set; } = true;
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }
        float fill = 1f;
        public Sprite sprite { get; set; }
        public Type type { get; set; }
        public FillMethod fillMethod { get; set; } = FillMethod.Radial360;
        public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
        public bool preserveAspect { get; set; }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
        public Rect uvRect { get; set; } = new Rect(0, 0, 1, 1);
    }

    public class Mask : UIBehaviour
    {
        public bool showMaskGraphic { get; set; } = true;
    }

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
        /// <summary>Its own flag and every enabled CanvasGroup above it (up to one that ignores parent groups).</summary>
        public bool IsInteractable()
        {
            if (!interactableField)
            {
                return false;
            }
            for (var t = transform; t != null; t = t.parent)
            {
                bool stop = false;
                foreach (var g in t.GetComponents<CanvasGroup>())
                {
                    if (g.isActiveAndEnabled)
                    {
                        if (!g.interactable)
                        {
                            return false;
                        }
                        stop |= g.ignoreParentGroups;
                    }
                }
                if (stop)
                {
                    break;
                }
            }
            return true;
        }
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
        public ButtonClickedEvent onClick { get => onClickField; set => onClickField = value; }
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
        public ToggleEvent onValueChanged { get => onValueChangedField; set => onValueChangedField = value; }
        /// <summary>Setting a new value fires onValueChanged.</summary>
        public bool isOn
        {
            get => isOnField;
            set { if (isOnField == value) { return; } isOnField = value; onValueChangedField.Invoke(value); }
        }
        public void SetIsOnWithoutNotify(bool value) => isOnField = value;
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
        float minField, maxField = 1f, valueField;
        bool whole;
        public SliderEvent onValueChanged { get => onValueChangedField; set => onValueChangedField = value; }
        public float minValue { get => minField; set { minField = value; Set(valueField, true); } }
        public float maxValue { get => maxField; set { maxField = value; Set(valueField, true); } }
        public bool wholeNumbers { get => whole; set { whole = value; Set(valueField, true); } }
        /// <summary>Clamped to minValue..maxValue (rounded with wholeNumbers); a change fires onValueChanged.</summary>
        public float value { get => valueField; set => Set(value, true); }
        public float normalizedValue
        {
            get => Mathf.Approximately(minField, maxField) ? 0 : Mathf.InverseLerp(minField, maxField, valueField);
            set => this.value = Mathf.Lerp(minField, maxField, value);
        }
        public void SetValueWithoutNotify(float input) => Set(input, false);
        void Set(float v, bool notify)
        {
            v = Mathf.Clamp(v, Math.Min(minField, maxField), Math.Max(minField, maxField));
            if (whole)
            {
                v = Mathf.Round(v);
            }
            if (v == valueField)
            {
                return;
            }
            valueField = v;
            if (notify)
            {
                onValueChangedField.Invoke(v);
            }
        }
    }

    public class Scrollbar : Selectable
    {
        [Serializable] public class ScrollEvent : UnityEvent<float> { }
        [NonSerialized] ScrollEvent onValueChangedField = new ScrollEvent();
        float valueField, sizeField = 0.2f;
        public ScrollEvent onValueChanged { get => onValueChangedField; set => onValueChangedField = value; }
        /// <summary>Clamped to 0..1; a change fires onValueChanged.</summary>
        public float value
        {
            get => valueField;
            set { float v = Mathf.Clamp01(value); if (v == valueField) { return; } valueField = v; onValueChangedField.Invoke(v); }
        }
        public float size { get => sizeField; set => sizeField = Mathf.Clamp01(value); }
        public void SetValueWithoutNotify(float input) => valueField = Mathf.Clamp01(input);
    }

    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UIBehaviour
    {
        float vertical = 1f, horizontal;
        public RectTransform content { get; set; }
        public RectTransform viewport { get; set; }
        public Scrollbar verticalScrollbar { get; set; }
        public Scrollbar horizontalScrollbar { get; set; }
        /// <summary>Stored and passed on to the scrollbar, if any.</summary>
        public float verticalNormalizedPosition
        {
            get => vertical;
            set { vertical = Mathf.Clamp01(value); if (verticalScrollbar != null)
                {
                    verticalScrollbar.value = vertical;
                }
            }
        }
        public float horizontalNormalizedPosition
        {
            get => horizontal;
            set { horizontal = Mathf.Clamp01(value); if (horizontalScrollbar != null)
                {
                    horizontalScrollbar.value = horizontal;
                }
            }
        }
        public Vector2 normalizedPosition
        {
            get => new Vector2(horizontal, vertical);
            set { horizontalNormalizedPosition = value.x; verticalNormalizedPosition = value.y; }
        }
    }

    [RequireComponent(typeof(RectTransform))]
    public abstract class LayoutGroup : UIBehaviour
    {
        public RectOffset padding { get; set; } = new RectOffset();
        public TextAnchor childAlignment { get; set; }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public float spacing { get; set; }
        public bool childControlWidth { get; set; } = true;
        public bool childControlHeight { get; set; } = true;
        public bool childForceExpandWidth { get; set; } = true;
        public bool childForceExpandHeight { get; set; } = true;
    }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public class GridLayoutGroup : LayoutGroup
    {
        public Vector2 cellSize { get; set; } = new Vector2(100, 100);
        public Vector2 spacing { get; set; }
    }

    public class ContentSizeFitter : UIBehaviour
    {
        public enum FitMode { Unconstrained, MinSize, PreferredSize }
        public FitMode horizontalFit { get; set; }
        public FitMode verticalFit { get; set; }
    }

    public class CanvasScaler : UIBehaviour
    {
        public float scaleFactor { get; set; } = 1f;
        public Vector2 referenceResolution { get; set; } = new Vector2(800, 600);
    }

    public static class LayoutRebuilder
    {
        /// <summary>Nothing is laid out: the stored sizes and positions stay as they are.</summary>
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { }
    }
}

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
}
