/*
 * Locale codes with explicit numbers, so reordering the members does not change their values.
 */
namespace Render.Components.GameObjects
{
    public enum ELocaleType
    {
        Default = 0,
        ZH_TW   = 1,
        ZH_CN   = 2,
        JA_JP   = 3,
        TH_TH   = 4,
        KO_KR   = 5,
        EN_US   = 6,
    }
}
