using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Render.Database;
using Render.Database.Sys;
using Render.Models;
using Render.Utils;
using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;

#endif

namespace Render.Models
{
    public static class TypeStringFunc
    {
        // 类型注入实现
        public static string Invoke(string funcName, params string[] args)
        {
            switch (funcName)
            {
                case "getDbValueByPagination":
                    var format = args.Length >= 5 ? args[4] : "";
                    return GetDbValueByPagination(args[0], Number.FromString(args[1]), Number.FromString(args[2]), Number.FromString(args[3]), format);
                case "getRandomStringFromArray":
                    return GetRandomStringFromArray(args[0]);
                case "cgImgVisible":
                    return CgImgVisible(Number.FromString(args[0]), Number.FromString(args[1]), Number.FromString(args[2]));
                case "cgLockTextVisible":
                    return CgLockTextVisible(Number.FromString(args[0]), Number.FromString(args[1]), Number.FromString(args[2]));
                case "gameLogText":
                    return GameLogText(Number.FromString(args[0]), args[1]);
                case "languageGetCode":
                    return LanguageGetCode(Number.FromString(args[0]));
                case "languageGetDisplayName":
                    return LanguageGetDisplayName(Number.FromString(args[0]));
                case "languageButtonVisible":
                    return LanguageButtonVisible(Number.FromString(args[0]));

                default:
                    return "";
            }
        }

        public static string GetDbValueByPagination(string dbPath, int page, int pageSize, int index, string format)
        {
            var _index = (page - 1) * pageSize + index;

            var value = (string)Db.Get(dbPath + "." + _index);
            return value ?? "";
        }

        // One generator for every pick, so picks made close together differ.
        private static readonly System.Random random = new System.Random();

        public static string GetRandomStringFromArray(string arrString = "")
        {
            var arrStr = arrString.Replace("isArray:", "").Split(',');
            var ran = random.Next(arrStr.Length);
            return arrStr[ran].Replace("|CommaEscape|", ",");
        }

        public static string CgImgVisible(int page, int pageSize, int index)
        {
            var _index = (page - 1) * pageSize + index;
            var cg = new Cg();
            var all = ((JArray)cg.Get(new JArray())).Count;
            if (!cg.IsUnlock(_index) || _index > all)
            {
                return "False";
            }
            else
            {
                return "True";
            }
        }

        public static string CgLockTextVisible(int page, int pageSize, int index)
        {
            var _index = (page - 1) * pageSize + index;
            var cg = new Cg();
            var all = ((JArray)cg.Get(new JArray())).Count;
            if (cg.IsUnlock(_index) || _index > all)
            {
                return "False";
            }
            else
            {
                return "True";
            }
        }

        public static string GameLogText(int first, string order)
        {
            order = order == "asc" ? "asc" : "desc";
            var allLog = (JArray)Db.GetDao("sys", "game_log").Get(new JArray());


            JArray ordered;
            if (order == "asc")
            {
                ordered = new JArray(allLog.OrderBy(obj => (int)obj["id"]));
            }
            else
            {
                ordered = new JArray(allLog.OrderBy(obj => (int)obj["id"]).Reverse());
            }

            var str = "";
            var i = 0;
            foreach (JObject log in ordered)
            {
                if (i >= first)
                {
                    break;
                }

                var title = log["title"].ToString();
                var content = log["content"].ToString();
                if (!string.IsNullOrEmpty(title))
                {
                    str = str + title + "\n";
                }

                if (!string.IsNullOrEmpty(content))
                {
                    str = str + content + "\n";
                }

                i++;
            }

            return str;
        }

        public static string LanguageGetCode(int index)
        {
            // 此方法下的数据走配置文件，因此不建议运行时调用
            var appData = Game.staticGameJson;
            var defaultLang = (string)JSON.Get(appData, "app.default_lang") ?? "";
            var langConfigList = (JArray)JSON.JArrayGet(appData, "app.meta.languages").DeepClone();

            foreach (var lang in langConfigList.ToList())
            {
                var langStr = (string)lang;
                if (string.IsNullOrEmpty(langStr) || defaultLang.Equals(langStr))
                {
                    langConfigList.Remove(lang);
                }
            }

            langConfigList = new JArray(langConfigList.OrderBy(lang => (string)lang));
            langConfigList.AddFirst(defaultLang);

            if (index > langConfigList.Count)
            {
                return "";
            }

            return langConfigList[index - 1].ToString();
        }

        public static string LanguageGetDisplayName(int index)
        {
            // app.meta.langConfigList
            var code = LanguageGetCode(index);

            var langConfigList = (JArray)JSON.JArrayGet(Game.staticGameJson, "app.meta.langConfigList").DeepClone();
            JObject currentLangObj = null;

            foreach (JObject langObj in langConfigList)
            {
                var langCode = (string)langObj.GetValue("code");
                if (!string.IsNullOrEmpty(langCode) && langCode.Equals(code))
                {
                    currentLangObj = langObj;
                }
            }

            if (currentLangObj == null)
            {
                return code;
            }

            return (string)currentLangObj.GetValue("short");
        }

        public static string LanguageButtonVisible(int index)
        {
            var code = LanguageGetCode(index);
            if (!string.IsNullOrEmpty(code))
            {
                return "True";
            }

            return "False";
        }
    }
}
