/*
 * Contract for a loading indicator: a fill percentage with a localized label, a visibility toggle
 * and cursor following.
 */
using Render.GenericUtils.FastEnum;
using UnityEngine;
using UnityEngine.UI;

namespace Render.View
{
	public interface ILoadingView
	{
		float CurrentPercentage { get; }
		void SetFill(float percentage, string lang);
		void Display(bool display);
		void FollowCursor();
	}
}
