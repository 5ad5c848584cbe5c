/*
 * Loading view locales, implicitly numbered from Default 0 to ZH_TW 14, so EN_US is 2 here but 6
 * in the GameObjects enum.
 */
namespace Render.View.LoadingView
{
    public enum ELocaleType
    {
        Default,
        DE_DE,
        EN_US,
        ES_ES,
        FR_FR,
        IT_IT,
        JA_JP,
        KO_KR,
        PL_PL,
        PT_BR,
        RU_RU,
        TH_TH,
        TR_TR,
        ZH_CN,
        ZH_TW,
    }
}
