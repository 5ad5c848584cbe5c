/*
 * Caches an enum type's values and names, plus lower-case and upper-case copies of the names, in
 * one lazily built instance per enum type, and parses strings against them. Parse and TryParse try
 * exact, lower-case and upper-case matching in that order, each only when the EParseCase flags ask
 * for it. Parse throws on failure, while TryParse returns false with the default value. GetValues
 * and GetNames return fresh array copies, so callers cannot alter the cached arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Render.GenericUtils.FastEnum
{
    public class FastEnum<T> where T : struct, System.Enum
    {
        private static FastEnum<T> _singleton;
        private T[] _values;
        private string[] _lowerNames;
        private string[] _upperNames;
        private string[] _names;
        private static FastEnum<T> Singleton
        {
            get
            {
                // Built on first use, so the reflection over T's values and names runs once per
                // enum type.
                if (_singleton == null)
                {
                    _singleton = new FastEnum<T>();
                }
                return _singleton;
            }
        }

        public FastEnum()
        {
            System.Type t = typeof(T);
            if (!t.IsEnum)
            {
                throw new System.InvalidCastException("Type must be enum.");
            }
            _values = (T[])System.Enum.GetValues(t);
            _names = System.Enum.GetNames(t);
            // The three name arrays stay index-aligned with _values, so an index found in any name
            // array selects the matching value.
            _lowerNames = _names.Select(n => n.ToLower()).ToArray();
            _upperNames = _names.Select(n => n.ToUpper()).ToArray();
        }

        bool TryParseByCaseNone(string name, out T result)
        {
            int index = System.Array.FindIndex(_names, n => n == name);
            bool success = index >= 0;
            result = success ? _values[index] : default(T);
            return success;
        }

        bool TryParseByCaseLower(string name, out T result)
        {
            // The input is compared as given against the lowered names. For a member Red, "red"
            // matches but "RED" does not, so the caller must already have lowered the string.
            int index = System.Array.FindIndex(_lowerNames, n => n == name);
            bool success = index >= 0;
            result = success ? _values[index] : default(T);
            return success;
        }

        bool TryParseByCaseUpper(string name, out T result)
        {
            int index = System.Array.FindIndex(_upperNames, n => n == name);
            bool success = index >= 0;
            result = success ? _values[index] : default(T);
            return success;
        }

        public static T Parse(string name, EParseCase parseCase = EParseCase.Matched)
        {
            T result;
            // With the default Matched flag only exact names are tried. With a parseCase that
            // includes both Matched and Lower, "red" still parses to Red after the exact search
            // fails.
            if (parseCase.Include(EParseCase.Matched) && Singleton.TryParseByCaseNone(name, out result))
            {
                return result;
            }
            else if (parseCase.Include(EParseCase.Lower) && Singleton.TryParseByCaseLower(name, out result))
            {
                return result;
            }
            else if (parseCase.Include(EParseCase.Upper) && Singleton.TryParseByCaseUpper(name, out result))
            {
                return result;
            }
            // Reached when no enabled search found the name, which includes a parseCase that has
            // none of the three flags.
            throw new System.InvalidCastException(string.Format("Parse {0} to {1} failed", name, typeof(T)));
        }

        public static bool TryParse(string name, out T result, EParseCase parseCase = EParseCase.Matched)
        {
            if (parseCase.Include(EParseCase.Matched) && Singleton.TryParseByCaseNone(name, out result))
            {
                return true;
            }
            else if (parseCase.Include(EParseCase.Lower) && Singleton.TryParseByCaseLower(name, out result))
            {
                return true;
            }
            else if (parseCase.Include(EParseCase.Upper) && Singleton.TryParseByCaseUpper(name, out result))
            {
                return true;
            }
            result = default(T);
            return false;
        }

        public static T[] GetValues()
        {
            // A copy is returned so that writes by the caller cannot change what later Parse calls
            // see.
            var copy = new T[Singleton._values.Length];
            Singleton._values.CopyTo(copy, 0);
            return copy;
        }

        public static string[] GetNames()
        {
            var copy = new string[Singleton._names.Length];
            Singleton._names.CopyTo(copy, 0);
            return copy;
        }
    }

    public static class ParseCaseExtension
    {
        public static bool Include(this EParseCase c, EParseCase flag)
        {
            // Because & binds tighter than ^, this is ((c & flag) ^ flag) == 0, which is true only
            // when every bit of flag is set in c. For example, c = 0b011 and flag = 0b010 give
            // 0b010 ^ 0b010 = 0, so the flag is included.
            return (c & flag ^ flag) == 0;
        }
        public static bool Exclude(this EParseCase c, EParseCase flag)
        {
            // True when c shares no bit with flag. A multi-bit flag that is only partly set in c
            // is therefore neither included nor excluded.
            return (c & flag) == 0;
        }
    }
}
