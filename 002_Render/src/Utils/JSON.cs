/*
 * Helpers over Newtonsoft tokens: parse and print, path-based get and set, typed getters, merging,
 * and filtering arrays by equality conditions. Get and Set accept JSONPath as well as dotted index
 * paths such as 'items.0.name', retrying with brackets when the first lookup finds nothing. The
 * typed getters all go through Get, so they share its path rules, and they return an empty
 * container, false or zero instead of null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Render.Utils
{
    public static class JSON
    {
        public static JToken Parse(string jsonString)
        {
            return JToken.Parse(jsonString);
        }

        public static string Stringify(JToken json)
        {
            return JsonConvert.SerializeObject(json, Formatting.Indented);
        }

        public static JToken Get(this JToken o, string path)
        {
            // A plain key with no dot or bracket is read through the indexer and skips JSONPath; a
            // null or empty path goes to SelectToken.
            if (!String.IsNullOrEmpty(path) && !path.Contains(".") && !path.Contains("["))
            {
                return o[path];
            }

            var result = o.SelectToken(path);
            if (result == null)
            {
                // Example: 'list.2.id' becomes 'list[2].id', so numeric segments address array
                // elements.
                var fixedPath = Regex.Replace(path, @"\.(\d+)", "[$1]");
                result = o.SelectToken(fixedPath);
            }

            return result;
        }

        public static void Set(this JToken o, string path, JToken value)
        {
            var result = o.SelectToken(path);
            if (result == null)
            {
                var fixedPath = Regex.Replace(path, @"\.(\d+)", "[$1]");
                result = o.SelectToken(fixedPath);
            }

            // When neither path form resolves nothing is written, so Set can't create new
            // properties.
            result?.Replace(value);
        }

        public static JArray JArrayGet(this JToken o, string path = "")
        {
            JToken value = null;
            if (o != null)
            {
                value = Get(o, path);
            }

            // A missing or non-array value yields a new JArray that isn't attached to o, so adding
            // to it leaves the source unchanged.
            if (value == null || !value.Type.Equals(JTokenType.Array))
            {
                value = new JArray();
            }

            return (JArray)value;
        }

        public static bool BoolGet(this JToken o, string path)
        {
            JToken value = null;
            if (o != null) value = Get(o, path);
            if (value != null)
            {
                // Only a real boolean counts; the string 'true' or the number 1 gives false.
                if (value.Type.Equals(JTokenType.Boolean)) return (bool) value;
            }

            return false;
        }

        public static JObject JObjectGet(this JToken o, string path)
        {
            JToken value = null;
            if (o != null)
            {
                value = Get(o, path);
            }

            // As with arrays, a fallback JObject is detached from o.
            if (value == null || !value.Type.Equals(JTokenType.Object))
            {
                value = new JObject();
            }

            return (JObject)value;
        }

        public static float FloatGet(this JToken o, string path)
        {
            JToken value = null;
            if (o != null)
            {
                value = Get(o, path);
            }

            // Integers and floats are both accepted; a string such as '3.5' gives 0.
            if (value == null || !value.Type.Equals(JTokenType.Float) && !value.Type.Equals(JTokenType.Integer))
            {
                return 0.0f;
            }

            return (float)value;
        }
        
        /// <summary>
        /// Unlike its neighbours this isn't an extension method, so it's called as JSON.IntGet(o,
        /// path).
        /// </summary>
        public static int IntGet(JToken o, string path)
        {   
            JToken value = null;
            if (o != null)
            {
                value = Get(o, path);
            }

            if (value == null || !value.Type.Equals(JTokenType.Float) && !value.Type.Equals(JTokenType.Integer))
            {
                return 0;
            }

            return (int)value;
        }

        public static JToken CloneDeep(string json)
        {
            // The copy is a fresh parse of the text, so it shares no tokens with whatever produced
            // the string.
            return Parse(json);
        }

        public static void Merge(JObject obj, JObject source)
        {
            // obj is changed in place; arrays are unioned, so items already present in obj aren't
            // added again.
            obj.Merge(source, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Union });
        }

        public static JObject Find(JArray o, JObject conditions)
        {
            var result = Filter(o, conditions) ?? new JArray();

            // First match, or null when nothing matches.
            return result.Count > 0 ? (JObject)result[0] : null;
        }

        /// <summary>
        /// All conditions are ANDed into one JSONPath filter, for example {id:3, name:"a"} becomes
        /// "$[?(@.id==3 &amp;&amp; @.name=='a')]". Numbers and booleans are left unquoted, nulls
        /// compare to null, and everything else is quoted as a string, its quotes escaped.
        /// </summary>
        public static JArray Filter(JArray o, JObject conditions)
        {
            string[] strings = new string[conditions.Children<JProperty>().Count()];
            int count = 0;
            foreach (JProperty p in conditions.Children<JProperty>())
            {
                string result = "";
                string type = p.Value.Type.ToString().ToLower();
                // Formatting.None keeps JSON spelling, for instance true rather than True, which
                // the filter needs.
                if (type is "integer" or "float" or "boolean")
                {
                    result = p.Value.ToString(Formatting.None);
                }
                else if (type == "null")
                {
                    result = "null";
                }
                else
                {
                    // Backslashes are doubled before quotes are escaped, so the backslash added
                    // for a quote isn't doubled again.
                    result = $"'{p.Value.ToString().Replace("\\", "\\\\").Replace("'", "\\'")}'";
                }
                // Property names go into the path unescaped, so each must be valid JSONPath member
                // syntax.
                strings[count] = "@." + p.Name + "==" + result;
                count += 1;
            }

            string condition = string.Join(" && ", strings);
            List<JToken> resultTokens = o.SelectTokens("$[?(" + condition + ")]").ToList();
            JArray resultArray = new JArray();
            // Add clones a token that already has a parent, so the results are copies and editing
            // them leaves the source array intact.
            foreach(JObject tok in resultTokens)
            {
                resultArray.Add(tok);
            }
            return resultArray;
        }
    }
}
