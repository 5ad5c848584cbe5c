/*
 * String keys for effect kinds, nested in the partial Constants class and internal to this
 * assembly.
 */
namespace Render
{
    internal static partial class Constants
    {
        internal static class EFFECT
        {
            public const string ANIMATE      = "animate";
            public const string FILTER       = "filter";
            public const string MASK         = "mask";
            public const string PACK         = "pack";
        }
    }
}
