/*
 * Typewriter text effect. Prepare empties a GeText, and Start retypes that element's previous text
 * with DOTween at a fixed delay per character. TypeWriter is the same effect under another name.
 */
using DG.Tweening;
using Newtonsoft.Json.Linq;
using Render.Scenes.Lifecycle;
using UnityEngine;
using UnityEngine.UI;

namespace Render.Components.Effects
{
    public struct TypeWriterConfig1
    {
        public float delay;

        public TypeWriterConfig1( JObject tweenConfig )
        {
            // If "delay" is missing or unparseable, TryParse leaves delayData at 0, so the whole
            // text appears at once.
            float.TryParse( ( string )Utils.JSON.Get( tweenConfig, "delay" ), out float delayData );
            delay = delayData;
        }

        public static implicit operator TypeWriterConfig1( JObject tweenConfig ) =>
            new TypeWriterConfig1( tweenConfig );
    }

    /// <summary>
    /// Adds nothing; it exposes TypeWriter1's behaviour under this name.
    /// </summary>
    public class TypeWriter : TypeWriter1
    {
    }

    public class TypeWriter1 : IEffect
    {
        public TypeWriterConfig1 config { get; private set; } = new TypeWriterConfig1();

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
            SetConfig( new TypeWriterConfig1( config ) );
        }

        public void SetConfig( TypeWriterConfig1 config )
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
            // Total duration grows with length: a delay of 0.05 over 40 characters gives 2
            // seconds. The last argument enables rich text, so tags are not typed out letter by
            // letter.
            return content.DOText( prevText, config.delay * prevText.Length, true )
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
