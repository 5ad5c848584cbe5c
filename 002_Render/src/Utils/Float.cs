/*
 * Pulls the first decimal number out of free text as a float, parsed with the invariant culture,
 * and reads JObject values by key the same way.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Render.Utils
{
    public static class Float
    {
        public static float FromString(string str)
        {
            str = str ?? "";
            // Split keeps captures, so 'w12.5px' gives ['w', '12.5', '.5', 'px'] and arr[1] is the
            // number.
            string[] arr = Regex.Split(str, "(-?\\d+([.]\\d+)?)");
            if (arr.Length <= 1)
            {
                return 0;
            }
            float.TryParse(arr[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var number);

            return number;
        }

        public static float Parse(this JObject json, string key)
        {
            if (json.TryGetValue(key, out var value))
            {
                return FromString((string)value);
            }

            return 0;
        }
    }
}
