/*
 * Contract for a configurable tween effect: configure it from JSON, prepare a component, then
 * Start returns the tween and completion is signalled through OnEffectCompleted.
 */
using System;
using DG.Tweening;
using Newtonsoft.Json.Linq;

namespace Render.Components.Effects
{
    public interface IEffect
    {
        event Action OnEffectCompleted;

        void SetConfig( JObject config );
        void Prepare( Component component );
        Tween Start( Component component );
        void ClearEvent();
    }
}
