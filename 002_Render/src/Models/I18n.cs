/*
 * Translates keys for the current locale using static state shared by the whole program: SetConfig
 * stores a global list of entries with lang, key and value, SetLocale sets the locale, and Trans
 * looks a key up in the global list first, then in a caller-supplied list, and finally falls back
 * to the default.
 */
using System;
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace Render.Models
{
    public static class I18n
    {
        public static JArray config = null;
        public static string locale = "";

        public static JArray SetConfig(JArray conf)
        {
            I18n.config = conf;
            return I18n.config;
        }

        public static string SetLocale(string langCode)
        {
            I18n.locale = langCode;
            return I18n.locale;
        }


        /// <summary>
        /// Returns defaultValue when no locale is set or the key is empty. A match whose value is
        /// empty or missing counts as no match, so a global entry with an empty value for a key
        /// falls through to localConfig.
        /// </summary>
        public static string Trans(string key, JArray localConfig, string defaultValue)
        {
            if (string.IsNullOrEmpty(I18n.locale) || string.IsNullOrEmpty(key))
            {
                return defaultValue;
            }

            localConfig = localConfig ?? new JArray();

            string ret = "";

            // A global config not set yet counts as empty. Any error in it, such as a non-object
            // entry, returns defaultValue and skips localConfig completely.
            try
            {
                foreach (JObject conf in I18n.config ?? new JArray())
                {
                    string confLocale = (string)conf.GetValue("lang");
                    string confKey = (string)conf.GetValue("key");
                    if (I18n.locale.Equals(confLocale) && key.Equals(confKey))
                    {
                        ret = (string)conf.GetValue("value");
                        break;
                    }
                }
            }
            catch
            {
                return defaultValue;
            }


            // Local entries are searched only when the global list gave no non-empty value.
            if (string.IsNullOrEmpty(ret))
            {
                foreach (JObject lc in localConfig)
                {
                    string lcLocale = (string)lc.GetValue("lang");
                    string lcKey = (string)lc.GetValue("key");
                    if (I18n.locale.Equals(lcLocale) && key.Equals(lcKey))
                    {
                        ret = (string)lc.GetValue("value");
                        break;
                    }
                }
            }

            if (string.IsNullOrEmpty(ret))
            {
                ret = defaultValue;
            }


            return ret;
        }
    }
}
