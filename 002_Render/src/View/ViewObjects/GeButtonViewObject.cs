/*
 * A view object that builds a clickable image from a canvas group, canvas renderer, image and
 * button, reusing any of these already present. Visibility toggles the image and button rather
 * than the game object.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Render.View.ViewObjects
{
	public class GeButtonViewObject : ViewObject
	{
		private CanvasGroup _group;
		private CanvasRenderer _renderer;

		private Image _uImg;
		private Button _uBtn;

		protected override void OnPrepare()
		{
			_group = AddUniComponent<CanvasGroup>();
			_renderer = AddUniComponent<CanvasRenderer>();

			PrepareUIImage();
			PrepareUIButton();
		}

		private void PrepareUIImage()
		{
			_uImg = AddUniComponent<Image>();
		}

		private void PrepareUIButton()
		{
			_uBtn = AddUniComponent<Button>();
		}

		protected override void OnSetVisible(bool visible)
		{
			_uImg.enabled = visible;
			_uBtn.enabled = visible;
		}

		/// <summary>
		/// Clears click listeners, detaches the image from the button and returns the image to a
		/// blank, white, unscaled state for reuse.
		/// </summary>
		public override void ResetView()
		{
			if (_uBtn != null)
				_uBtn.onClick.RemoveAllListeners();
			
			_uBtn.image = null;

			_uImg.sprite = _uImg.overrideSprite = null;
			_uImg.color = Color.white;
			_uImg.rectTransform.localScale = Vector3.one;
		}

		public CanvasGroup GetCanvasGroup()
		{
			return _group;
		}

		public Button GetUIButton()
		{
			return _uBtn;
		}

		public Image GetUIImage()
		{
			return _uImg;
		}
	}
}
