/*
 * The base for view objects. Prepare runs the subclass OnPrepare once, and SetVisible records the
 * flag and calls OnSetVisible, which by default toggles the whole game object. The component
 * helpers return an existing component or add one.
 */
using System;
using UnityEngine;

namespace Render.View.ViewObjects
{
	public class ViewObject : MonoBehaviour, IViewObject
	{
		protected bool IsPrepared = false;
		public bool Visible { get; private set; }

		public virtual void EnableClick(bool enable) { }

		public GameObject GetContainer()
		{
			return gameObject;
		}

		public void Prepare()
		{
			if (IsPrepared) return;
			try
			{
				// A failure is logged and swallowed, and IsPrepared is still set afterwards, so a
				// failed preparation is not retried.
				OnPrepare();
			}
			catch (Exception e)
			{
				Debug.LogError($"Preparing view object failed : {e}");
			}

			IsPrepared = true;
		}

		protected virtual void OnPrepare() { }

		public virtual void SetConfig(object config) { }

		public void SetTitle(string title)
		{
			name = title;
		}

		public void SetVisible(bool visible)
		{
			Visible = visible;
			OnSetVisible(visible);
		}

		protected virtual void OnSetVisible(bool visible)
		{
			gameObject.SetActive(visible);
		}

		public virtual void ResetView() { }

		public T GetUniComponent<T>(bool autoAdd = true) where T : Component
		{
			T component = (gameObject.GetComponent<T>());
			if (component == null && autoAdd)
			{
				component = gameObject.AddComponent<T>();
			}

			return component;
		}

		/// <summary>
		/// Looks on the given component's game object instead of this one, and adds the component
		/// there when autoAdd is true.
		/// </summary>
		public T GetUniComponent<T>(Component com, bool autoAdd = true) where T : Component
		{
			T component = (com.GetComponent<T>());
			if (component == null && autoAdd)
			{
				component = com.gameObject.AddComponent<T>();
			}

			return component;
		}

		public T AddUniComponent<T>() where T : Component
		{
			T component = (gameObject.GetComponent<T>());
			if (component == null)
			{
				component = gameObject.AddComponent<T>();
			}
			return component;
		}
	}
}
