/*
 * Rechecks which axis the canvas scaler matches whenever this transform changes.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Render.View.Popup
{
	public class Popup : MonoBehaviour
	{
		// Update is called once per frame
		void Update()
		{
			if (transform.hasChanged)
			{
				OnResize();
				transform.hasChanged = false;
			}
		}

		void OnResize()
		{
			// Integer division: 1080/1920 gives 0, so a portrait screen picks 0 (match width),
			// while a square or landscape screen picks 1.
			int matchWidthOrHeight = (1 > Screen.width / Screen.height) ? 0 : 1;
			GetComponent<CanvasScaler>().matchWidthOrHeight = matchWidthOrHeight;
		}
	}
}
