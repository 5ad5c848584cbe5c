/*
 * Turns Unity EventSystem pointer enter and exit callbacks into C# events for subscribers.
 * Null-conditional invokes make having no subscriber harmless.
 */
using System;

using UnityEngine;
using UnityEngine.EventSystems;

namespace Render.Components.CursorHandlers
{
    public class CursorEnterExitHandler : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
    {
        public event Action<PointerEventData> OnCursorEnter;
        public event Action<PointerEventData> OnCursorExit;

        public void OnPointerEnter( PointerEventData eventData )
        {
            OnCursorEnter?.Invoke( eventData );
        }

        public void OnPointerExit( PointerEventData eventData )
        {
            OnCursorExit?.Invoke( eventData );
        }
    }
}
