/*
 * String keys for system jobs. Each matches a GeSysJobType member, while InitDb, EmptySave and
 * EmptyCg have no string key here.
 */
namespace Render
{
    internal static partial class Constants
    {
        internal static class SYS
        {
            public const string SAVE = "save";
            public const string LOAD = "load";
            public const string RELOAD = "reload";
            public const string LANGUAGE = "language";
            public const string MUSIC = "music";
            public const string SOUND = "sound";
            public const string VOICE = "voice";
            public const string RESOLUTION = "resolution";
            public const string CG = "cg";
            public const string CG_OPEN = "cgOpen";
            public const string EXIT = "exit";
        }
    }
}
