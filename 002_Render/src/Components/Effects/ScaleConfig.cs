/*
 * Scale settings for an effect, built either from values or from a JSON config whose numbers are
 * stored as strings, such as "duration" and "props.scaleX".
 */
using UnityEngine;
using Newtonsoft.Json.Linq;
using DG.Tweening;
using Render.Scenes.Lifecycle;

namespace Render.Components.Effects
{
    public struct ScaleConfig
    {
        public float duration;
        public float delay;
        public int repeat;
        public bool yoyo;
        public float scaleX;
        public float scaleY;

        public ScaleConfig(
            float scaleX,
            float scaleY,
            float delay,
            float duration,
            int repeat,
            bool yoyo
        )
        {
            // With yoyo on, repeat becomes a loop count covering there and back. Repeat 0 gives 2
            // loops and repeat 1 gives 4. A negative repeat such as -1 is kept unchanged.
            if ( yoyo && repeat >= 0 )
            {
                repeat = ( repeat + 1 ) * 2;
            }

            this.scaleX = scaleX;
            this.scaleY = scaleY;
            this.delay = delay;
            this.duration = duration;
            this.repeat = repeat;
            this.yoyo = yoyo;
        }

        public ScaleConfig( JObject config )
        {
            duration = Utils.Float.FromString( ( string )Utils.JSON.Get( config, "duration" ) );
            delay = Utils.Float.FromString( ( string )Utils.JSON.Get( config, "delay" ) );
            scaleX = Utils.Float.FromString( ( string )Utils.JSON.Get( config, "props.scaleX" ) );
            scaleY = Utils.Float.FromString( ( string )Utils.JSON.Get( config, "props.scaleY" ) );
            repeat = Utils.Number.FromString( ( string )Utils.JSON.Get( config, "repeat" ) );
            // Yoyo defaults to false when the key is absent. The same repeat conversion as the
            // other constructor follows.
            yoyo = config.ContainsKey( "yoyo" ) ? Utils.JSON.BoolGet( config, "yoyo" ) : false;

            if ( yoyo && repeat >= 0 )
            {
                repeat = ( repeat + 1 ) * 2;
            }
        }

        /// <summary>
        /// Lets a JObject be assigned wherever a ScaleConfig is expected.
        /// </summary>
        public static implicit operator ScaleConfig( JObject config ) => new ScaleConfig( config );
    }
}
