/*
 * Screen-overlay loading indicator made of a mask image that empties as progress rises and a
 * localized tip label. Singleton reuses an instance in the scene, or builds an overlay canvas and
 * instantiates the prefab under it. SetFill is the main entry: it applies the language's tip text
 * and font, shows the object, clamps the percentage and sets the mask to the remainder. Locale
 * strings such as 'zh-CN' are normalized to 'zh_cn' and matched against ELocaleType, falling back
 * to the Default text and font.
 */
using System.Collections.Generic;
using Render.GenericUtils.FastEnum;
using Render.View;
using UnityEngine;
using UnityEngine.UI;

namespace Render.View.LoadingView
{
    public class LoadingCycle : MonoBehaviour, ILoadingView
    {
        /// <summary>
        /// Cached on the first Singleton access.
        /// </summary>
        private static LoadingCycle _singleton;

        public Image UImg_Mask;
        /// <summary>
        /// Found by scene path on the first SetLang call.
        /// </summary>
        private Text tip;

        private string _lang = "default";

        /// <summary>
        /// Locales with no 'tip' entry, such as IT_IT and PL_PL, fall back to the Default text in
        /// GetLangConfigValue.
        /// </summary>
        public static readonly Dictionary<ELocaleType, Dictionary<string, string>> LangConfig = new Dictionary<ELocaleType, Dictionary<string, string>>()
        {
            { ELocaleType.Default, new Dictionary<string, string> { { "tip", "Fast-Forward" } } },
            { ELocaleType.DE_DE, new Dictionary<string, string> { { "tip", "Schneller Vorlauf" } } },
            { ELocaleType.EN_US, new Dictionary<string, string> { { "tip", "Fast-Forward" } } },
            { ELocaleType.ES_ES, new Dictionary<string, string> { { "tip", "Avance rápido" } } },
            { ELocaleType.FR_FR, new Dictionary<string, string> { { "tip", "Accélérer" } } },
            { ELocaleType.IT_IT, new Dictionary<string, string> {  } },
            { ELocaleType.JA_JP, new Dictionary<string, string> { { "tip", "長押しで早送り" } } },
            { ELocaleType.KO_KR, new Dictionary<string, string> { { "tip", "빨리감기" } } },
            { ELocaleType.PL_PL, new Dictionary<string, string> {  } },
            { ELocaleType.PT_BR, new Dictionary<string, string> { { "tip", "Avançar" } } },
            { ELocaleType.RU_RU, new Dictionary<string, string> { { "tip", "Перемотать вперед" } } },
            { ELocaleType.TH_TH, new Dictionary<string, string> { { "tip", "กรอไปข้างหน้า" } } },
            { ELocaleType.TR_TR, new Dictionary<string, string> { { "tip", "ileri sar" } } },
            { ELocaleType.ZH_CN, new Dictionary<string, string> { { "tip", "长按快进" } } },
            { ELocaleType.ZH_TW, new Dictionary<string, string> { { "tip", "長按快進" } } },
        };

        /// <summary>
        /// Locales missing here keep the Default font.
        /// </summary>
        public static readonly Dictionary<ELocaleType, string> FontFamily = new Dictionary<ELocaleType, string>()
        {
            { ELocaleType.Default, "NotoSans-Medium" },
            { ELocaleType.ZH_TW,   "NotoSansCJKtc-Medium" },
            { ELocaleType.ZH_CN,   "NotoSansCJKsc-Medium" },
            { ELocaleType.JA_JP,   "NotoSansCJKjp-Medium" },
            { ELocaleType.TH_TH,   "NotoSansThai-Medium" },
            { ELocaleType.KO_KR,   "NotoSansCJKkr-Medium" },
        };

        public static LoadingCycle Singleton
        {
            get
            {
                if (null == _singleton)
                {
                    _singleton = FindObjectOfType<LoadingCycle>();
                    if (null == _singleton)
                    {
                        GameObject responderObject = new GameObject("LoadingView");
                        Canvas canvas = responderObject.AddComponent<Canvas>();
                        canvas.renderMode = RenderMode.ScreenSpaceOverlay;
                        // 32767 is the top of Unity's sorting order range, so this canvas draws
                        // over the others.
                        canvas.sortingOrder = 32767;
                        responderObject.AddComponent<CanvasScaler>();

                        // Instantiate names the copy 'LoadingCycle(Clone)', which is the name
                        // SetLang's path lookup expects under 'LoadingView'.
                        _singleton = Instantiate(Resources.Load<LoadingCycle>("Prefabs/LoadingCycle"));
                        _singleton.transform.SetParent(responderObject.transform);
                        _singleton.transform.localPosition = Vector2.zero;
                    }
                }

                return _singleton;
            }
        }

        public float CurrentPercentage { get; private set; }
        
        public void SetFill(float percentage, string lang)
        {
            // SetLang runs first, and on its first call it activates the object itself so that the
            // Tip lookup can succeed.
            SetLang(lang);
            Display(true);

            // Example: 1.3 clamps to 1 and leaves fillAmount 0, while 0.25 leaves 0.75.
            percentage = Mathf.Clamp01(percentage);
            CurrentPercentage = percentage;
            UImg_Mask.fillAmount = (1 - percentage);
        }

        public void Display(bool display)
        {
            gameObject.SetActive(display);
        }

        public void FollowCursor()
        {
            // Input.mousePosition is in screen pixels, which a Screen Space Overlay canvas uses as
            // world position.
            Vector2 position = Input.mousePosition;
            transform.position = position;
        }

        private void SetLang(string lang = "")
        {
            if (null == tip)
            {
                // GameObject.Find only returns active objects, so the indicator is shown before
                // searching the canvas-and-clone hierarchy built by Singleton.
                Display(true);
                tip = GameObject.Find("LoadingView/LoadingCycle(Clone)/Tip").GetComponent<Text>();
            }
            // Example: 'zh-CN' becomes 'zh_cn'; lang must be non-null because Replace is called on
            // it.
            _lang = lang.Replace("-", "_").ToLower();
            string chosenFont = FontFamily[ELocaleType.Default];
            // If the parse fails or the locale has no font entry, the Default font stays chosen.
            if (FastEnum<ELocaleType>.TryParse(_lang, out var locale, EParseCase.Matched | EParseCase.Lower))
            {
                if (FontFamily.TryGetValue(locale, out var fontFamily))
                {
                    chosenFont = fontFamily;
                }
            }
            // The text is set here, but the font is only assigned inside the LoadFont callback.
            tip.text = GetLangConfigValue("tip");
            Request.LoadFont(chosenFont, (font) =>
            {
                tip.font = font;
            });
        }

        private string GetLangConfigValue(string key)
        {
            // Parses _lang the same way SetLang does, ignoring whether it succeeds.
            FastEnum<ELocaleType>.TryParse(_lang, out var locale, EParseCase.Matched | EParseCase.Lower);
            var defaultLang = LangConfig[ELocaleType.Default];
            var chosenLang = LangConfig[locale];
            // A key missing for the chosen locale falls back to Default; a key missing from both
            // throws KeyNotFoundException.
            return chosenLang.ContainsKey(key) ? chosenLang[key] : defaultLang[key];
        }
    }
}
