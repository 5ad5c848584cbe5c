/*
 * String keys for scene element kinds, nested in the partial Constants class. Callers compare
 * against these exact values, so changing a value changes what matches it.
 */
namespace Render
{
    internal static partial class Constants
    {
        internal static class ELEMENT
        {
            /// <summary>
            /// Values can be shorter than the constant names: BACKGROUND is "bg", BUTTON is "btn"
            /// and IMAGE is "img".
            /// </summary>
            public const string BACKGROUND   = "bg";
            public const string BUTTON       = "btn";
            public const string COMPONENT    = "component";
            public const string IMAGE        = "img";
            public const string INPUT        = "input";
            public const string SPRITE_SHEET = "spriteSheet";
            public const string TEXT         = "text";
            public const string ANIMATION    = "animation";
            public const string GROUP        = "group";
            public const string AUDIO        = "audio";
            public const string MUSIC        = "music";
            public const string SOUND        = "sound";
            public const string VOICE        = "voice";
        }
    }
}
