/*
 * String keys for scene options and branching. Most are single lowercase words; USER_IF alone uses
 * an underscore, "user_if".
 */
using Render.GenericUtils.FastEnum;

namespace Render
{
    internal static partial class Constants
    {
        internal static class SCENE
        {
            public const string INIT           = "init";
            public const string NEXT           = "next";
            public const string OPEN           = "open";
            public const string DEFAULT        = "default";
            public const string FOLDER         = "folder";
            public const string IF             = "if";
            public const string OPTIONS        = "options";
            public const string STAY           = "stay";
            public const string TO             = "to";
            public const string USER_IF        = "user_if";
        }
    }
}
