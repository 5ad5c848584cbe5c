// Plain stand-in for the Unity engine: UI components, events and the event system as plain state.
// Text is measured by a plain estimate; nothing is drawn. Clicks come from Host.Click.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void RemoveAllListeners() => listeners.Clear();
        public void Invoke() { foreach (UnityAction a in listeners.ToArray()) a(); }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        /// <summary>
        /// Listeners are only stored: this stub has no Invoke, so a ScrollRect's onValueChanged
        /// never calls them, unlike Unity's, which fires on scrolling.
        /// </summary>
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
    }
}

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        internal override bool NeedsRectTransform => true;
    }

    public class EventSystem : UIBehaviour
    {
        static EventSystem _current;
        internal override bool NeedsRectTransform => false;
        public EventSystem() { if (_current == null) _current = this; }
        public static EventSystem current { get => _current == null ? null : _current; set => _current = value; }
        public GameObject currentSelectedGameObject { get; internal set; }
    }

    public class PointerEventData
    {
        /// <summary>
        /// The event system argument is dropped; Unity's event data keeps it.
        /// </summary>
        public PointerEventData(EventSystem eventSystem) { }
    }

    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
}

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        public virtual Color color { get; set; } = Color.white;
        public bool raycastTarget { get; set; } = true;
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Image : Graphic
    {
        Sprite _override;
        public Sprite sprite { get; set; }
        public Sprite overrideSprite { get => _override ?? sprite; set => _override = value; }
        public float fillAmount { get; set; } = 1;
    }

    public class RawImage : Graphic { }

    // Measured by a plain estimate: CJK characters are fontSize wide, others half of it; lines are 1.15 × fontSize × lineSpacing.
    public class Text : Graphic
    {
        readonly TextGenerator generator = new TextGenerator();
        public virtual string text { get; set; } = "";
        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public VerticalWrapMode verticalOverflow { get; set; }
        public float lineSpacing { get; set; } = 1;

        string Plain => Regex.Replace(text ?? "", "<[^<>]+>", "");
        float CharWidth(char c) => c >= '\u2E80' ? fontSize : fontSize * 0.5f;
        float Width(string s) => s.Sum(CharWidth);
        int WrappedLines(string line, float max)
        {
            int n = 1;
            float w = 0;
            foreach (Match m in Regex.Matches(line, @"\s*[\u2E80-\uFFFF]|\s*[^\s\u2E80-\uFFFF]+|\s+"))
            {
                float tw = Width(m.Value);
                if (w > 0 && w + tw > max) { n++; w = Width(m.Value.TrimStart()); }
                else w += tw;
            }
            return n;
        }
        int LineCount()
        {
            string[] lines = Plain.Split('\n');
            float max = rectTransform.sizeDelta.x;
            return max > 0 ? lines.Sum(l => WrappedLines(l, max)) : lines.Length;
        }
        public float preferredWidth => Plain.Split('\n').Max(Width);
        public float preferredHeight => LineCount() * fontSize * 1.15f * lineSpacing;
        public TextGenerator cachedTextGenerator { get { generator.lineCount = LineCount(); return generator; } }
    }

    public struct Navigation
    {
        public enum Mode { None = 0, Horizontal = 1, Vertical = 2, Automatic = 3, Explicit = 4 }
        public Mode mode { get; set; }
    }

    public class Selectable : UIBehaviour
    {
        public enum Transition { None, ColorTint, SpriteSwap, Animation }
        public bool interactable { get; set; } = true;
        public Transition transition { get; set; } = Transition.ColorTint;
        public Navigation navigation { get; set; } = new Navigation { mode = Navigation.Mode.Automatic };
        public Image image { get; set; }
        /// <summary>
        /// Only the flag counts here; Unity also gives false when a parent CanvasGroup disallows
        /// interaction.
        /// </summary>
        public bool IsInteractable() => interactable;
    }

    public class Button : Selectable, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
        public void OnPointerClick(PointerEventData eventData) { if (isActiveAndEnabled && IsInteractable()) onClick.Invoke(); }
    }

    public class InputField : Selectable
    {
        public string text { get; set; } = "";
    }

    public class Slider : Selectable
    {
        float _value;
        /// <summary>
        /// Clamped to 0..1 with no event raised; Unity clamps to minValue..maxValue, which default
        /// to 0 and 1, and raises onValueChanged when the value changes.
        /// </summary>
        public float value { get => _value; set => _value = Mathf.Clamp01(value); }
    }

    public class ScrollRect : UIBehaviour
    {
        public class ScrollRectEvent : UnityEvent<Vector2> { }
        public RectTransform content { get; set; }
        public bool horizontal { get; set; } = true;
        public bool vertical { get; set; } = true;
        public float scrollSensitivity { get; set; } = 1;
        public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();
    }

    public class Mask : UIBehaviour { }

    public abstract class BaseMeshEffect : UIBehaviour { }

    public class Shadow : BaseMeshEffect
    {
        public Color effectColor { get; set; } = new Color(0, 0, 0, 0.5f);
        public Vector2 effectDistance { get; set; } = new Vector2(1, -1);
    }

    public class Outline : Shadow { }

    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
        public ScaleMode uiScaleMode { get; set; }
        public Vector2 referenceResolution { get; set; } = new Vector2(800, 600);
        public float matchWidthOrHeight { get; set; }
    }

    public abstract class BaseRaycaster : UIBehaviour { }
    public class GraphicRaycaster : BaseRaycaster { }
}
