/*
 * Extracts the first integer from text: 'x-42px' gives -42, and no digits or a value beyond int
 * range gives 0. Parse applies this to a JObject key, returning 0 when the key is missing.
 */
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Render.Utils
{
    public static class Number
    {
        public static int FromString(string str)
        {
            str = str ?? "";
            int.TryParse(Regex.Match(str, "(-?\\d+)").Groups[0].Value, out int number);

            return number;
        }

        public static int Parse(this JObject json, string key)
        {
            if (json.TryGetValue(key, out var value))
            {
                return Number.FromString((string)value);
            }

            return 0;
        }
    }
}
