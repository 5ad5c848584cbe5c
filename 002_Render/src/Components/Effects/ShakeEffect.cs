/*
 * Shake effect built on DOTween. ShakeConfig is read from JSON strings and stored by SetConfig.
 * Start builds the shake tween from it and raises OnEffectCompleted when the tween ends, or at
 * once when there is nothing to shake.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;
using DG.Tweening;
using Render.Scenes.Lifecycle;
using System;

namespace Render.Components.Effects
{
    /// <summary>
    /// Unlike ScaleConfig, repeat is used exactly as given, with no yoyo conversion.
    /// </summary>
    public struct ShakeConfig
    {
        public float duration;
        public float intensity;
        public float delay;
        public int repeat;
        public bool yoyo;

        public ShakeConfig( float intensity, float delay, float duration, int repeat, bool yoyo )
        {
            this.intensity = intensity;
            this.delay = delay;
            this.duration = duration;
            this.repeat = repeat;
            this.yoyo = yoyo;
        }

        public ShakeConfig( JObject config )
        {
            duration = Utils.Float.FromString( ( string )Utils.JSON.Get( config, "duration" ) );
            intensity = Utils.Float.FromString( ( string )Utils.JSON.Get( config, "intensity" ) );
            delay = Utils.Float.FromString( ( string )Utils.JSON.Get( config, "delay" ) );
            repeat = Utils.Number.FromString( ( string )Utils.JSON.Get( config, "repeat" ) );
            yoyo = config.ContainsKey( "yoyo" ) ? Utils.JSON.BoolGet( config, "yoyo" ) : false;
        }

        public static implicit operator ShakeConfig( JObject config ) => new ShakeConfig( config );
    }

    public class Shake : IEffect
    {
        /// <summary>
        /// Starts as the default struct, with every field zero or false, until SetConfig is called.
        /// </summary>
        public ShakeConfig config { get; private set; } = new ShakeConfig();
        public event Action OnEffectCompleted;

        public void Prepare( Component component )
        {
        }

        /// <summary>
        /// Only objects with a RectTransform are shaken. Anything else completes immediately and
        /// returns null, so callers must handle a null tween.
        /// </summary>
        public Tween Start( Component component )
        {
            LoopType loopType = LoopType.Restart;
            GameObject go = component.GetGameObject();
            RectTransform rectTransform = go.GetComponent<RectTransform>();

            if ( rectTransform == null )
            {
                OnEffectCompleted?.Invoke();
                return null;
            }

            // DOShakePosition arguments are duration, strength, vibrato 100, randomness 80,
            // snapping false and fadeOut true. The strength has only x set, so the shake is
            // horizontal.
            Tweener shake = rectTransform
                            .DOShakePosition( config.duration, new Vector2 { x = config.intensity }, 100, 80f, false, true )
                            .SetDelay( config.delay );

            // With repeat 0 the shake plays once. Otherwise it loops repeat times, mirrored back
            // and forth when yoyo is set.
            if ( config.repeat != 0 )
            {
                if ( config.yoyo )
                {
                    loopType = LoopType.Yoyo;
                }
                shake.SetLoops( config.repeat, loopType );
            }

            // The completion event fires only after all loops finish, so with repeat -1 (infinite
            // in DOTween) it never fires.
            shake.OnComplete( () =>
            {
                OnEffectCompleted?.Invoke();
            } );

            return shake;
        }

        /// <summary>
        /// Alternative entry point that shakes a Transform on both axes with randomness 90, uses no
        /// loops and calls the caller's callback instead of raising OnEffectCompleted.
        /// </summary>
        public void Start( Transform trans, TweenCallback onComplete )
        {
            trans.DOShakePosition( config.duration, new Vector2 { x = config.intensity, y = config.intensity }, 100, 90f, false, true )
                 .SetDelay( config.delay )
                 .OnComplete( onComplete );
        }

        public void SetConfig( JObject config )
        {
            SetConfig( new ShakeConfig( config ) );
        }

        public void SetConfig( ShakeConfig config )
        {
            this.config = config;
        }

        /// <summary>
        /// Drops every subscriber so the effect can be reused without firing old handlers.
        /// </summary>
        public void ClearEvent()
        {
            OnEffectCompleted = null;
        }
    }
}
