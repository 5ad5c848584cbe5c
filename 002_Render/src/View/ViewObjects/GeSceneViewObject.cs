/*
 * Turns its game object into a nested canvas with its own sorting order, scaler, raycaster, group
 * and button. Preparation also caches the scene's "SceneCanvas" in static fields shared by every
 * instance. It creates a child named "Canvas" with a hidden image and a mask, and that image is
 * shown only when the object is made visible.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Render.View.ViewObjects
{
	public class GeSceneViewObject : ViewObject
	{
		private static Canvas _singleCanvas;
		private static CanvasScaler _singleCanvasScaler;

		private Canvas _canvas;
		private GameObject _canvasGo;
		private CanvasScaler _canvasScaler;
		private GraphicRaycaster _graphicRaycaster;
		private CanvasGroup _canvasGroup;

		private Button _canvasBtn;
		private Image _canvasImg;

		protected override void OnPrepare()
		{
			if (_singleCanvas == null)
			{
				// Looked up only while the static is empty; if no object has that name, Find
				// returns null, the access throws, and Prepare logs the error.
				_singleCanvas = GameObject.Find("SceneCanvas").GetComponent<Canvas>();
				_singleCanvasScaler = _singleCanvas.GetComponent<CanvasScaler>();
			}

			_canvas = AddUniComponent<Canvas>();
			_canvasScaler = AddUniComponent<CanvasScaler>();
			_graphicRaycaster = AddUniComponent<GraphicRaycaster>();
			AddUniComponent<RectTransform>();
			_canvasGroup = AddUniComponent<CanvasGroup>();
			_canvasBtn = AddUniComponent<Button>();

			// SetParent keeps the world position here, so ResetView puts the child back at local
			// zero with unit scale.
			_canvasGo = new GameObject("Canvas");
			_canvasGo.transform.SetParent(transform);
			_canvasImg = _canvasGo.AddComponent<Image>();
			_canvasImg.enabled = false;
			_canvasGo.AddComponent<Mask>();
		}

		protected override void OnSetVisible(bool visible)
		{
			_canvas.enabled = visible;
			_canvasBtn.enabled = visible;
			_canvasImg.enabled = visible;

			// Forced on at each visibility change so this canvas keeps its own sorting order
			// instead of inheriting its parent's.
			_canvas.overrideSorting = true;
		}

		public override void ResetView()
		{
			_canvasBtn.onClick.RemoveAllListeners();
			_canvasImg.sprite = _canvasImg.overrideSprite = null;

			_canvasGroup.alpha = 1f;
			_canvasGo.transform.localScale = Vector3.one;
			_canvasGo.transform.localPosition = Vector3.zero;

			_canvas.sortingOrder = 0;
			_canvas.overrideSorting = true;
		}

		public Canvas GetParentCanvas()
		{
			return _singleCanvas;
		}

		public CanvasScaler GetParentCanvasScaler()
		{
			return _singleCanvasScaler;
		}

		public Canvas GetCanvas()
		{
			return _canvas;
		}

		public CanvasGroup GetCanvasGroup()
		{
			return _canvasGroup;
		}

		public GameObject GetSubGo()
		{
			return _canvasGo;
		}

		public CanvasScaler GetCanvasScaler()
		{
			return _canvasScaler;
		}

		public Button GetUIButton()
		{
			return _canvasBtn;
		}

		public Image GetUIImage()
		{
			return _canvasImg;
		}

		public void SetSortingOrder(int order)
		{
			// Only the top is capped: 40000 becomes 32767, while negative values pass through
			// unchanged.
			if (order > 32767)
				order = 32767;

			_canvas.overrideSorting = true;
			_canvas.sortingOrder = order;
		}
	}
}
