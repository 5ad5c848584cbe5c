/*
 * Parses a text component's JSON into flat layout and style values. The constructor sets defaults
 * first and returns early when the config or its style object is absent. It then reads position
 * and text, colour and alpha, size, alignment, font style, font size and stroke, and picks a font
 * family from the current locale. That family name also keys the per-font text offsets in the
 * render config. The static helpers turn colour, alignment and font-weight strings into Unity
 * values.
 */
using UnityEngine;
using Render.Models;
using Render.Utils;
using System.Collections.Generic;
using Render.GenericUtils.FastEnum;
using Newtonsoft.Json.Linq;
using Color = UnityEngine.Color;

namespace Render.Components.GameObjects
{
    public struct GeTextConfig
    {
        /// <summary>
        /// Defaults to true; GeText then converts x and y with CalcAnchoredPosition and adjusts the
        /// height.
        /// </summary>
        public bool isWebPosition;
        public float x;
        public float y;
        public string text;

        // style
        public float alpha, angle;
        public float width, height;
        public bool visible;
        public TextAnchor align;
        public FontStyle fontStyle;
        public Color backgroundColor;
        public int fontSize;
        public string overflow;
        public string textStrokeColor;
        public int textStrokeWidth;
        public string fontFamily;
        public Color color;

        // offset
        public float textOffsetX, textOffsetY;

        /// <summary>
        /// Maps each locale to a font. Default is the fallback for locales without an entry, and
        /// the chosen name is also the key into the text offset table.
        /// </summary>
        public static readonly Dictionary<ELocaleType, string> FontFamily = new Dictionary<ELocaleType, string>()
        {
            { ELocaleType.Default, "NotoSans-Medium" },
            { ELocaleType.ZH_TW, "NotoSansCJKtc-Medium" },
            { ELocaleType.ZH_CN, "NotoSansCJKsc-Medium" },
            { ELocaleType.JA_JP, "NotoSansCJKjp-Medium" },
            { ELocaleType.TH_TH, "NotoSansThai-Medium" },
            { ELocaleType.KO_KR, "NotoSansCJKkr-Medium" },
        };

        public GeTextConfig(JObject config)
        {
            this.isWebPosition = true;
            this.x = 0;
            this.y = 0;
            this.text = "";
            this.alpha = 1;
            this.angle = 0;
            this.width = 0;
            this.height = 0;
            this.visible = true;
            this.align = TextAnchor.UpperLeft;
            this.fontStyle = FontStyle.Normal;
            this.backgroundColor = new Color32(
                r: 0, g: 0, b: 0, a: 1
            );
            this.fontSize = 16;
            this.overflow = "";
            this.textStrokeColor = "";
            this.textStrokeWidth = 0;
            this.fontFamily = "";
            this.color = Color.clear;
            this.textOffsetX = 0;
            this.textOffsetY = 0;

            // A null config keeps all defaults, including a clear text colour.
            if (config == null) return;

            if (config.ContainsKey("isWebPosition")) this.isWebPosition = (bool)config["isWebPosition"];
            // float.TryParse writes 0 when the key is missing or unparseable, so x and y fall back
            // to 0, not to their earlier defaults.
            float.TryParse((string)JSON.Get(config, "x"), out this.x);
            float.TryParse((string)JSON.Get(config, "y"), out this.y);
            this.text = (string)config["text"] ?? "";

            JObject style = (JObject)config.GetValue("style");
            // Without a style object the text keeps Color.clear and alpha 1.
            if (style == null) return;

            // Reads fill or color; that colour's alpha is the text alpha unless style sets alpha.
            this.color = ParseColor(style);
            this.alpha = this.color.a;

            // An alpha key that can't be parsed sets alpha to 0, since TryParse zeroes its output
            // on failure.
            if (style.ContainsKey("alpha"))
                float.TryParse((string)JSON.Get(style, "alpha"), out this.alpha);
            if (style.ContainsKey("angle"))
                float.TryParse((string)JSON.Get(style, "angle"), out this.angle);

            if (style.ContainsKey("visible"))
                this.visible = (bool)JSON.Get(style, "visible");
            float.TryParse((string)JSON.Get(style, "width"), out this.width);
            float.TryParse((string)JSON.Get(style, "height"), out this.height);
            if (style.ContainsKey("textAlign"))
                this.align = ParseAlign((string)style["textAlign"]);
            // When both keys are present, align overrides textAlign.
            if (style.ContainsKey("align"))
                this.align = ParseAlign((string)style["align"]);

            if (style.ContainsKey("backgroundColor"))
                this.backgroundColor = ParseColor((string)style["backgroundColor"]);

            // FontStyle
            if (style.ContainsKey("fontStyle") || style.ContainsKey("fontWeight"))
                this.fontStyle = ParseFontStyle(((string)style["fontStyle"])?.ToLower(), ((string)style["fontWeight"])?.ToLower());

            // This key is read without a presence check, unlike most of the keys.
            this.fontSize = Number.FromString((string)style["fontSize"]);
            this.overflow = (string)style.GetValue("overflow");

            this.textStrokeColor = (string)style["textStrokeColor"];
            this.textStrokeWidth = Number.FromString((string)style["textStrokeWidth"]);

            // Font
            string localeStr = I18n.locale.Replace("-", "_").ToLower();
            // The locale "zh-TW" becomes "zh_tw", parses as ZH_TW and selects
            // NotoSansCJKtc-Medium; unparseable locales get the default font.
            this.fontFamily = GetFontFamily(localeStr);

            // Offsets are looked up by font name, with left and top read as integers.
            JObject offset = JSON.JObjectGet(Game.renderConfig.textOffset, this.fontFamily);
            this.textOffsetX = JSON.IntGet(offset, "left");
            this.textOffsetY = JSON.IntGet(offset, "top");
            // The height is kept only for scroll text; otherwise it is zeroed so GeText derives it
            // from the rendered lines.
            if (!"scroll".Equals(this.overflow))
            {
                this.height = 0f;
            }
        }


        // "#FF88CC" => Color(R.FF, G.88, B.CC, 1)
        // "rgba(255, 136, 204, 0.8)" => Color(R.FF, G.88, B.CC, 0.8)
        public static Color ParseColor(string colorStr)
        {
            // Empty input yields black with a Color32 alpha of 1, which is 1/255 as a Color.
            if (!string.IsNullOrEmpty(colorStr))
            {
                JObject rgbaObj = Utils.Color.ToRGBAObj(colorStr);
                // The hex conversion sets RGB; alpha is replaced from the parsed rgba object, so
                // rgba strings keep their fractional alpha.
                ColorUtility.TryParseHtmlString(Utils.Color.ToHex(colorStr), out Color parsedColor);
                parsedColor.a = (float)rgbaObj["a"];
                return parsedColor;
            }
            return new Color32(
                r: 0, g: 0, b: 0, a: 1
            );
        }

        public static TextAnchor ParseAlign(string alignStr)
        {
            // Matching is case-insensitive; unrecognised values fall back to UpperCenter, and bare
            // left, center and right mean the upper row.
            TextAnchor align = TextAnchor.UpperCenter;
            switch (alignStr.ToLower())
            {
                case "left":
                case "upperleft": align = TextAnchor.UpperLeft; break;
                case "center":
                case "uppercenter": align = TextAnchor.UpperCenter; break;
                case "right":
                case "upperright": align = TextAnchor.UpperRight; break;
                case "middleleft": align = TextAnchor.MiddleLeft; break;
                case "middlecenter": align = TextAnchor.MiddleCenter; break;
                case "middleright": align = TextAnchor.MiddleRight; break;
                case "lowerleft": align = TextAnchor.LowerLeft; break;
                case "lowercenter": align = TextAnchor.LowerCenter; break;
                case "lowerright": align = TextAnchor.LowerRight; break;
            }
            return align;
        }

        /// <summary>
        /// Bold comes only from fontWeight and italic only from fontStyle, by substring. E.g.
        /// fontWeight "bold" with fontStyle "italic" gives BoldAndItalic, and "semibold" also
        /// counts as bold.
        /// </summary>
        private static FontStyle ParseFontStyle(string fsStr, string fwStr)
        {
            fsStr = fsStr ?? "";
            fwStr = fwStr ?? "";
            bool isBold = fwStr.Contains("bold");
            bool isItalic = fsStr.Contains("italic");

            if (isBold && isItalic)
                return FontStyle.BoldAndItalic;

            if (isBold)
                return FontStyle.Bold;
            if (isItalic)
                return FontStyle.Italic;
            return FontStyle.Normal;
        }

        private static string GetFontFamily(ELocaleType localeType)
        {
            if (FontFamily.TryGetValue(localeType, out var fontFamily)) return fontFamily;
            return FontFamily[ELocaleType.Default];
        }

        private static string GetFontFamily(string localeStr)
        {
            // Parses the normalised locale string into ELocaleType; on failure the default font is
            // used.
            if (FastEnum<ELocaleType>.TryParse(localeStr, out var localeType, EParseCase.Matched | EParseCase.Lower))
                return GetFontFamily(localeType);
            return FontFamily[ELocaleType.Default];
        }

        private static Color ParseColor(JToken style)
        {
            // Starts as white, so a style with neither fill nor color gives opaque white text.
            Color parsedColor = Color.white;
            string fill = (string)style["fill"]; // html5: fill
            string color = (string)style["color"];
            // fill wins over color when both are set: fill "#000000" with color "#FFFFFF" gives
            // black.
            if (!string.IsNullOrEmpty(fill))
            {
                color = fill;
            }

            if (!string.IsNullOrEmpty(color))
            {
                JObject rgbaObj = Utils.Color.ToRGBAObj(color);
                ColorUtility.TryParseHtmlString(Utils.Color.ToHex(color), out parsedColor);
                parsedColor.a = (float)rgbaObj["a"];
            }
            return parsedColor;
        }
    }
}
