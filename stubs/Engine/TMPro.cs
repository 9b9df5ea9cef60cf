// Stand-in for TextMeshPro (TMPro): TMP_Text/TextMeshProUGUI holding their text and style values, and TMP_InputField with focus, typed text, submit/cancel keys and its edit events.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace TMPro
{
    public static class ShaderUtilities
    {
        public static int ID_OutlineColor = Shader.PropertyToID("_OutlineColor");
    }

    public abstract class TMP_Text : Graphic
    {
        string textField = "";
        [NonSerialized] Material fontMaterialField; // an instance of its own, as Unity makes one per text

        public virtual string text { get => textField; set => textField = value ?? ""; }
        public float fontSize { get; set; } = 36f;
        public Vector4 margin { get; set; }
        /// <summary>The text's own material instance (created on first use).</summary>
        public virtual Material fontMaterial => fontMaterialField ??= new Material((Shader)null) { name = "TMP Font Material (Instance)" };
        public float outlineWidth { get; set; }
    }

    public class TextMeshProUGUI : TMP_Text { }

    public sealed class TMP_SelectionCaret : Graphic { }

    public class TMP_InputField : Selectable, ISelectHandler, IDeselectHandler, IPointerClickHandler
    {
        [Serializable] public class SubmitEvent : UnityEvent<string> { }
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }

        [NonSerialized] SubmitEvent onEndEditField = new SubmitEvent();
        [NonSerialized] OnChangeEvent onValueChangedField = new OnChangeEvent();
        string textField = "";
        [NonSerialized] string originalText = "";

        public SubmitEvent onEndEdit => onEndEditField;
        public OnChangeEvent onValueChanged => onValueChangedField;
        public RectTransform textViewport { get; set; }
        public TMP_Text textComponent { get; set; }

        public string text
        {
            get => textField;
            set => SetText(value);
        }
        void SetText(string value)
        {
            value ??= "";
            if (value == textField)
            {
                return;
            }
            textField = value;
            if (textComponent != null)
            {
                textComponent.text = value;
            }
            onValueChangedField.Invoke(value);
        }

        public bool isFocused => EngineHost.FocusedInput == this;

        /// <summary>Focuses this field (ending the edit of any other focused field), makes it the event system's selection and remembers the text for Escape.</summary>
        public void ActivateInputField()
        {
            if (!isActiveAndEnabled || !IsInteractable() || isFocused)
            {
                return;
            }
            EngineHost.FocusedInput?.DeactivateInputField();
            EngineHost.FocusedInput = this;
            originalText = textField;
            if (EventSystem.current != null && EventSystem.current.currentSelectedGameObject != gameObject)
            {
                EventSystem.current.SetSelectedGameObject(gameObject);
            }
        }

        public void DeactivateInputField() => DeactivateInputField(false);
        /// <summary>Ends the edit: the field loses focus and onEndEdit fires with the text.</summary>
        public void DeactivateInputField(bool clearSelection)
        {
            if (!isFocused)
            {
                return;
            }
            EngineHost.FocusedInput = null;
            onEndEditField.Invoke(textField);
        }

        public void MoveToEndOfLine(bool shift, bool ctrl) { }

        public virtual void OnSelect(BaseEventData eventData) => ActivateInputField();
        public virtual void OnDeselect(BaseEventData eventData) => DeactivateInputField();
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left)
            {
                ActivateInputField();
            }
        }

        protected virtual void OnDisable() => DeactivateInputField();

        // ---- the focused field's keyboard, driven by EngineHost ----
        internal void TypeText(string s)
        {
            foreach (char ch in s)
            {
                if (ch == '\n' || ch == '\r')
                {
                    continue;
                }
                text = textField + ch;
            }
        }

        /// <summary>Return/Enter ends the edit (onEndEdit); Escape restores the text from when it was focused and ends the edit; Backspace deletes the last character.</summary>
        internal void ProcessKeys()
        {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
            {
                DeactivateInputField();
            }
            else if (Input.GetKeyDown(KeyCode.Escape))
            {
                text = originalText;
                DeactivateInputField();
            }
            else if (Input.GetKeyDown(KeyCode.Backspace) && textField.Length > 0)
            {
                text = textField.Substring(0, textField.Length - 1);
            }
        }
    }
}
