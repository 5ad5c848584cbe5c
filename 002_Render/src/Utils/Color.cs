/*
 * Turns CSS-style color strings into an r/g/b/a JObject or a six-digit hex string. ToRGBAObj
 * accepts '#rgb', '#rrggbb' and rgb(), rgba(), hsl() or hsla() forms, and returns null for a
 * format it rejects. ToHex builds on it and falls back to '#000000' when parsing yields null.
 */
using System;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Render.Utils
{
    public static class Color
    {
        public static JObject ToRGBAObj(string input = "")
        {
            // Defaults to opaque black; the hex branch only overwrites r, g and b, so alpha stays
            // 1 there.
            JObject rgba = new JObject
            {
                ["r"] = 0,
                ["g"] = 0,
                ["b"] = 0,
                ["a"] = 1
            };
            if (Regex.IsMatch(input, "^#", RegexOptions.IgnoreCase)) // hex
            {
                // Example: '#ccc' has four characters and expands to '#cccccc' by doubling each
                // digit; '#xyz' doesn't match, stays at length 4 and is rejected below.
                if (input.Length == 4)
                { // '#ccc'
                    input = Regex.Replace(input, @"^#?([a-f\d])([a-f\d])([a-f\d])$", "#$1$1$2$2$3$3", RegexOptions.IgnoreCase);
                }

                if (input.Length != 7)
                { // not6
                    LogLog.Debug("hex string format invalid: " + input);
                    return null;
                }

                // Length 7 doesn't check the digits: for '#12345g' this match fails and the
                // default black object is returned rather than null.
                var match = Regex.Match(input, @"^#?([a-f\d]{2})([a-f\d]{2})([a-f\d]{2})$", RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    rgba["r"] = Convert.ToInt32(match.Groups[1].Value, 16);
                    rgba["g"] = Convert.ToInt32(match.Groups[2].Value, 16);
                    rgba["b"] = Convert.ToInt32(match.Groups[3].Value, 16);
                }
            }
            else // rgba
            {
                // Each channel is one to three digits with an optional comma and one optional
                // whitespace, and alpha is 1 or a decimal such as .5. Example: 'rgba(255, 0, 0,
                // 0.5)' gives r=255, g=0, b=0, a=0.5.
                var match = Regex.Match(input, @"(rgb|hsl)a?\((\d{1,3},?\s?)(\d{1,3},?\s?)(\d{1,3},?\s?)(?<alpha>1|0?\.\d+)?\)", RegexOptions.IgnoreCase);

                if (!match.Success)
                {
                    LogLog.Debug("input string format invalid: " + input);
                    return null;
                }

                // .NET numbers named groups after the unnamed ones, so group 5 is alpha; without
                // it alpha is 1.
                var alpha = match.Groups["alpha"].Success ? match.Groups[5].Value : "1";
                rgba["r"] = Number.FromString(match.Groups[2].Value);
                rgba["g"] = Number.FromString(match.Groups[3].Value);
                rgba["b"] = Number.FromString(match.Groups[4].Value);
                rgba["a"] = Float.FromString(alpha);
            }

            return rgba;
        }

        public static string ToHex(string input = "")
        {
            JObject rgba = ToRGBAObj(input) ?? new JObject();
            int.TryParse((string)rgba["r"], out int r); // 转换为10进制
            int.TryParse((string)rgba["g"], out int g);
            int.TryParse((string)rgba["b"], out int b);
            string hex = "#" + r.ToString("X2") + g.ToString("X2") + b.ToString("X2"); // 16进制

            return hex;
        }
    }
}
