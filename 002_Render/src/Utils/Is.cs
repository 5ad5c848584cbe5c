/*
 * Checks whether a string looks like Base64, either by its length and characters or, on request,
 * by a real decode.
 */
using System;
using System.Text.RegularExpressions;

namespace Render.Utils
{
    public static class Is
    {
        public static bool IsBase64String(string base64, bool useTryCatch = false)
        {
            if (!useTryCatch)
            {
                base64 = base64.Trim();
                // The length must be a multiple of 4, with only Base64 characters and at most
                // three trailing '='.
                return (base64.Length % 4 == 0 && Regex.IsMatch(base64, @"^[a-zA-Z0-9\+/]*={0,3}$", RegexOptions.None));
            }

            try
            {
                Convert.FromBase64String(base64);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
