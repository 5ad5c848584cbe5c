/*
 * A bare layout node whose preparation ensures a canvas group and rect transform on the object,
 * exposed through getters.
 */
using UnityEngine;

namespace Render.View.ViewObjects
{
	public class GeComponentViewObject : ViewObject
	{
		private CanvasGroup _group;
		private RectTransform _transform;

		protected override void OnPrepare()
		{
			_group = AddUniComponent<CanvasGroup>();
			_transform = AddUniComponent<RectTransform>();
		}

		public CanvasGroup GetCanvasGroup()
		{
			return _group;
		}

		public RectTransform GetRectTrans()
		{
			return _transform;
		}
	}
}
