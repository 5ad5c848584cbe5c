/*
 * Shows a loading indicator of three squares that bounce and fade in turn, staggered from the last
 * square to the first. Display(true) schedules Animate by name every repeatTime seconds, and
 * Display(false) cancels that and deactivates the object. The Singleton getter finds the scene
 * instance and fills the squares list from the three image fields.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Render.View.Popup
{
	public class PopupLoading : MonoBehaviour
	{
		private static PopupLoading _singleton;

		public static PopupLoading Singleton
		{
			get
			{
				if (_singleton == null)
				{
					// The scene is searched only while no instance is cached, and the squares are
					// added only on that first successful lookup; if no instance exists, null is
					// returned.
					_singleton = FindObjectOfType<PopupLoading>();
					if (_singleton == null)
					{
						return null;
					}

					_singleton.squares.Add(_singleton.Square1);
					_singleton.squares.Add(_singleton.Square2);
					_singleton.squares.Add(_singleton.Square3);
				}

				return _singleton;
			}
		}

		public float repeatTime = 1;
		public float bounceTime = 0.1f;
		public float bounceWidth = 50;
		public RawImage Square1, Square2, Square3;

		public List<RawImage> squares;
		private bool _display;

		// Start is called before the first frame update
		void Start()
		{
		}

		IEnumerator Animate()
		{
			// hide and wait before showing.. The squares are hidden, not this object, whose
			// deactivation would stop this coroutine.
			gameObject.SetActive(true);
			squares.ForEach(s => s.gameObject.SetActive(false));
			// The squares stay hidden for at least 0.1 seconds, so very short loads never flash the
			// indicator.
			yield return new WaitForSeconds(0.1f);

			if (!_display)
			{
				yield return null;
			}
			squares.ForEach(s => s.gameObject.SetActive(true));

			for (int i = 0; i < squares.Count; i++)
			{
				// With three squares, i = 0, 1, 2 get delays of 0.2, 0.1 and 0 seconds and start
				// alphas of 2/3, 1/3 and 0, so the last square leads.
				float delay = (squares.Count - i - 1) * 0.1f;
				float alphaStart = (squares.Count - i - 1) * (1.0f / squares.Count);
				RawImage img = squares[i];
				
				Transform t = img.transform;
				
				Color c = img.color;
				img.color = new Color(c.r, c.g, c.b, alphaStart);

				Sequence s = DOTween.Sequence();

				// Moves right by bounceWidth over half of bounceTime, and its completion callback
				// moves it back over the other half.
				Tweener in1 = t.DOMoveX(t.position.x + bounceWidth, bounceTime / 2).SetDelay(delay).SetEase(Ease.OutQuad).OnComplete(
					() =>
					{
						t.transform.DOMoveX(t.transform.position.x - bounceWidth, bounceTime / 2).SetEase(Ease.InQuad);
					});
				
				Tweener in2 = img.DOColor(new Color(c.r, c.g, c.b, 1.0f), 0.8f).SetDelay(delay).SetEase(Ease.OutQuad).OnComplete(
					() =>
					{
						img.DOColor(new Color(c.r, c.g, c.b, 0.0f), 0.2f).SetEase(Ease.InQuad);
					});

				s.Append(in1);
				s.Join(in2);
			}
		}

		public void Display(bool display)
		{
			_display = display;
			if (display)
				InvokeRepeating(nameof(Animate), 0, repeatTime);
			else
			{
				gameObject.SetActive(display);
				CancelInvoke(nameof(Animate));
			}
		}
	}
}
