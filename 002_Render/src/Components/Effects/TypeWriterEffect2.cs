/*
 * Typewriter text effect whose total typing time is fixed rather than per character. It follows
 * the same Prepare, Start and completion flow as TypeWriter1.
 */
using DG.Tweening;
using Newtonsoft.Json.Linq;
using Render.Scenes.Lifecycle;
using UnityEngine;
using UnityEngine.UI;

namespace Render.Components.Effects
{
    public struct TypeWriterConfig2
    {
        public float duration;

        public TypeWriterConfig2( JObject tweenConfig )
        {
            // A missing or unparseable "duration" falls back to 1 second.
            if ( !float.TryParse( ( string )Utils.JSON.Get( tweenConfig, "duration" ), out float durationData ) )
            {
                duration = 1;
            }
            else
            {
                duration = durationData;
            }
        }

        public static implicit operator TypeWriterConfig2( JObject tweenConfig ) =>
            new TypeWriterConfig2( tweenConfig );
    }

    public class TypeWriter2 : IEffect
    {
        /// <summary>
        /// Holds a duration of 0 until SetConfig is called, so text typed before that appears at
        /// once.
        /// </summary>
        public TypeWriterConfig2 config { get; private set; }

        public event System.Action OnEffectCompleted;

        public void Prepare( Component component )
        {
            // Clears the visible text before Start runs; components that are not GeText are left
            // alone.
            if ( component is GameObjects.GeText geText )
            {
                geText.GetText().text = string.Empty;
            }
        }

        public void SetConfig( JObject config )
        {
            SetConfig( new TypeWriterConfig2( config ) );
        }

        public void SetConfig( TypeWriterConfig2 config )
        {
            this.config = config;
        }

        public Tween Start( Component component )
        {
            // Components that are not GeText, or whose text component is null, complete
            // immediately and return null.
            if ( !( component is GameObjects.GeText geText ) )
            {
                OnEffectCompleted?.Invoke();
                return null;
            }
            Text content = geText.GetText();
            if ( content == null )
            {
                OnEffectCompleted?.Invoke();
                return null;
            }

            string prevText = geText.GetPrevText();
            content.text = @"";
            // The same duration applies whatever the length, so 10 or 100 characters both take 1
            // second by default.
            return content.DOText( prevText, config.duration, true )
                          .OnComplete( () => OnEffectCompleted?.Invoke() );
        }

        /// <summary>
        /// Removes every subscriber so the effect can be reused without firing old handlers.
        /// </summary>
        public void ClearEvent()
        {
            OnEffectCompleted = null;
        }
    }
}
