namespace Render.View.ViewObjects
{
	/// <summary>
	/// View of "bg" elements: the image view (CanvasRenderer, CanvasGroup, Image) under its own type,
	/// so backgrounds are pooled apart from sprites.
	/// </summary>
	public class GeBackgroundViewObject : GeImageViewObject
	{
	}
}
