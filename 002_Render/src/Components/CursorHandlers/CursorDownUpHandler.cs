/*
 * Turns Unity EventSystem pointer down and up callbacks into C# events, so other code can
 * subscribe without implementing the interfaces. Null-conditional invokes make having no
 * subscriber harmless.
 */
using System;

using UnityEngine;
using UnityEngine.EventSystems;

namespace Render.Components.CursorHandlers
{
    public class CursorDownUpHandler : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        public event Action<PointerEventData> OnCursorDown;
        public event Action<PointerEventData> OnCursorUp;

        public void OnPointerDown( PointerEventData eventData )
        {
            OnCursorDown?.Invoke( eventData );
        }

        public void OnPointerUp( PointerEventData eventData )
        {
            OnCursorUp?.Invoke( eventData );
        }
    }
}
