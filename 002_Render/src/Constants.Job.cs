/*
 * String keys for scene job kinds. JOB.IF and SCENE.IF share the value "if", so the nested class
 * in use decides which meaning applies.
 */
namespace Render
{
    internal static partial class Constants
    {
        internal static class JOB
        {
            public const string BIND = "bind";
            public const string IF   = "if";
            public const string DB   = "db";
            public const string PROP = "prop";
            public const string ELEMENT = "element";
            public const string AUDIO = "audio";
            public const string PACK = "pack";
            public const string SCENE = "scene";
            /// <summary>
            /// A camelCase value, so it must be matched exactly as "sceneTransition".
            /// </summary>
            public const string SCENE_TRANSITION = "sceneTransition";
            public const string PLUGIN = "plugin";
            public const string SYS = "sys";
        }
    }
}
