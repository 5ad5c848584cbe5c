/*
 * Changes the case of only a string's tail or a slice, leaving the prefix before index untouched.
 * Example: 'hello'.ToUpper(1, 2) gives 'hELlo'. Indexes follow Substring, so out-of-range values
 * throw ArgumentOutOfRangeException.
 */
using System;

namespace Render.Utils
{
    public static class StringExtension
    {
        public static string ToUpper(this string str, int index)
        {
            return str.Substring(0, index) + str.Substring(index).ToUpper();
        }

        public static string ToUpper(this string str, int index, int count)
        {
            return str.Substring(0, index) + str.Substring(index, count).ToUpper() + str.Substring(index + count);
        }

        public static string ToLower(this string str, int index)
        {
            return str.Substring(0, index) + str.Substring(index).ToLower();
        }

        public static string ToLower(this string str, int index, int count)
        {
            return str.Substring(0, index) + str.Substring(index, count).ToLower() + str.Substring(index + count);
        }
    }
}
