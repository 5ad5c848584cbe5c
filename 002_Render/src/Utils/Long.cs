/*
 * Reads the first run of digits with an optional leading minus as a long; 0 when there is none or
 * it overflows.
 */
using System.Text.RegularExpressions;

namespace Render.Utils
{
    public static class Long
    {
        public static long FromString(string str)
        {
            str = str ?? "";
            long.TryParse(Regex.Match(str, "(-?\\d+)").Groups[0].Value, out long number);

            return number;
        }
    }
}
