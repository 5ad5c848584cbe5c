/*
 * An image view object backed by a canvas renderer, canvas group and image; visibility toggles
 * only the image, and clicks are toggled through the group's raycast blocking.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Render.View.ViewObjects
{
	public class GeImageViewObject : ViewObject
	{
		private CanvasGroup _group;
		private CanvasRenderer _renderer;
		private Image _img;

		protected override void OnPrepare()
		{
			_renderer = AddUniComponent<CanvasRenderer>();
			_group = AddUniComponent<CanvasGroup>();

			PrepareUIImage();
		}

		private void PrepareUIImage()
		{
			_img = AddUniComponent<Image>();
			_img.rectTransform.localScale = Vector3.one;
		}

		public override void EnableClick(bool enable)
		{
			_group.blocksRaycasts = enable;
		}

		protected override void OnSetVisible(bool visible)
		{
			_img.enabled = visible;
		}

		public override void ResetView()
		{
			SetImage(null);

			_group.alpha = 1f;
			_img.color = Color.white;
			_img.rectTransform.localScale = Vector3.one;
		}

		public CanvasGroup GetCanvasGroup()
		{
			return _group;
		}

		/// <summary>
		/// Both fields are set because an override sprite is drawn in place of the sprite; passing
		/// null clears both.
		/// </summary>
		public void SetImage(Sprite sprite)
		{
			_img.sprite = sprite;
			_img.overrideSprite = sprite;
		}

		public Image GetUIImage()
		{
			return _img;
		}
	}
}
