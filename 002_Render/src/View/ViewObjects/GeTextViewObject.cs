/*
 * Puts a nearly transparent background image on this object and a Text on a child named "Text".
 * The order of preparation matters, because the scroll and outline steps attach to whichever Text
 * the content step found or created. Scrolling starts disabled, and a value-change listener clamps
 * the text's vertical position.
 */
using Render.Components.GameObjects;
using UnityEngine;
using UnityEngine.UI;

namespace Render.View.ViewObjects
{
	public class GeTextViewObject : ViewObject
	{
		private CanvasGroup _group;
		private RectTransform _transform;
		private Image _uImg_bg;
		private Text _uTxt_content;
		private Outline _outline;
		private Mask _mask;
		private ScrollRect _scroll;

		protected override void OnPrepare()
		{
			_group = AddUniComponent<CanvasGroup>();
			_transform = AddUniComponent<RectTransform>();
			PrepareUIBackground();
			PrepareUIContent();
			PrepareScroll();
			PrepareOutline();
		}

		private void PrepareUIBackground()
		{
			_uImg_bg = AddUniComponent<Image>();
			// Alpha is 1 out of 255, so the black background is barely visible.
			_uImg_bg.color = new Color32(0, 0, 0, 1);
		}

		private void PrepareUIContent()
		{
			GameObject content;
			// An existing child named "Text" is reused, and a Text is added to it if it has none;
			// otherwise a new child is created that keeps its local layout.
			Transform txtTrans = gameObject.transform.Find("Text");
			if (txtTrans == null)
			{
				content = new GameObject("Text");
				content.transform.SetParent(transform, false);

				_uTxt_content = content.AddComponent<Text>();
			}
			else
			{
				content = txtTrans.gameObject;
				_uTxt_content = GetUniComponent<Text>(content.transform);
			}
		}

		private void PrepareScroll()
		{
			_mask = AddUniComponent<Mask>();
			_mask.enabled = false;

			// The scroll rect sits on the text's own object and scrolls that same rect transform,
			// vertically only.
			_scroll = GetUniComponent<ScrollRect>(_uTxt_content);
			_scroll.horizontal = false;
			_scroll.vertical = true;
			_scroll.content = _uTxt_content.GetComponent<RectTransform>();
			_scroll.enabled = false;
			_scroll.scrollSensitivity = 100.0f;

			_scroll.onValueChanged.AddListener(OnValueChange);
		}

		private void OnValueChange(Vector2 position)
		{
			float backgroundHeight = _transform.sizeDelta.y;
			float contentHeight = _uTxt_content.rectTransform.sizeDelta.y;
			// With a 200-high background and 500-high text, the limits are -150 and 150 and the
			// anchored y is held between them; at most one side is corrected per event, and x is
			// reset to 0.
			float topLimited = (backgroundHeight - contentHeight) / 2;
			float bottomLimited = (contentHeight - backgroundHeight) / 2;
			float contentCurPosY = _uTxt_content.rectTransform.anchoredPosition.y;
			if (contentCurPosY <= topLimited)
			{
				_uTxt_content.rectTransform.anchoredPosition = new Vector2(0, topLimited);
				return;
			}

			if (contentCurPosY >= bottomLimited)
			{
				_uTxt_content.rectTransform.anchoredPosition = new Vector2(0, bottomLimited);
				return;
			}
		}

		private void PrepareOutline()
		{
			_outline = GetUniComponent<Outline>(_uTxt_content);
		}

		public void SetContent(string content)
		{
			_uTxt_content.text = content;
		}

		public override void SetConfig(object config)
		{
			SetConfig((GeTextConfig)config);
		}

		public override void EnableClick(bool enable)
		{
			_group.blocksRaycasts = enable;
		}

		protected override void OnSetVisible(bool visible)
		{
			_uImg_bg.enabled = visible;
			_uTxt_content.enabled = visible;
		}

		public override void ResetView()
		{
			_mask.enabled = false;

			_scroll.enabled = false;
			_scroll.content.anchoredPosition = Vector2.zero;

			_uImg_bg.color = new Color32(0, 0, 0, 1);
			_transform.localScale = Vector3.one;
			SetContent(string.Empty);
		}

		public void SetConfig(GeTextConfig textConfig)
		{
		}

		public void EnableScroll(bool enable)
		{
			// Prepare runs first so scrolling can be enabled on an object not yet prepared; later
			// calls skip preparation.
			Prepare();
			_mask.enabled = enable;
			_scroll.enabled = enable;
		}

		public void SetOutline(Color color, float width)
		{
			// A width of zero disables the outline, a positive width w enables it with offset (w,
			// w), and a negative width leaves it unchanged.
			if (width == 0)
			{
				_outline.enabled = false;
			}
			if (width > 0)
			{
				_outline.enabled = true;
				_outline.effectColor = color;
				_outline.effectDistance = new Vector2(width, width);
			}
		}

		public CanvasGroup GetCanvasGroup()
		{
			return _group;
		}

		public RectTransform GetRectTrans()
		{
			return _transform;
		}

		public Text GetUIContent()
		{
			return _uTxt_content;
		}

		public Image GetUIBackground()
		{
			return _uImg_bg;
		}
	}
}
