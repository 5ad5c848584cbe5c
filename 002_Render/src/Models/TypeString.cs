/*
 * Expands a script string according to its first character. "$" substitutes ${...} placeholders
 * from the parameters and the database. "=" does the same and then evaluates the result as a
 * CalcEngine formula. "#" strips the prefix, and "/" calls a named function in TypeStringFunc with
 * expanded arguments. Any other string, or a "/" string that fails the call checks, is returned
 * unchanged. The "/" branch calls Stringlize recursively on each argument with array flagging on,
 * so arrays reach the functions as "isArray:"-prefixed text with commas escaped.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using CalcEngine;
using Newtonsoft.Json.Linq;
using Render.Database.Sys;
using Render.Utils;
using UnityEngine;

namespace Render.Models
{
    public static class TypeString
    {
        /// <summary>
        /// Created on the first "=" evaluation and reused by every later call.
        /// </summary>
        public static CalcEngine.CalcEngine ce = null;
        /// <summary>
        /// Matches a key that starts with a letter and runs up to a "}", so "${a.b}" yields "a.b".
        /// These keys are looked up in the database.
        /// </summary>
        public static Regex matchPattern = new Regex(@"(?!\${)[a-zA-Z][\w./[\]]*(?=\})");
        /// <summary>
        /// Captures the same key form inside a full ${...}, so the whole placeholder can be
        /// replaced.
        /// </summary>
        public static Regex replacePattern = new Regex(@"\${([a-zA-Z][\w./[\]]*)\}");

        public static string Stringlize(string str, JObject parameters = null, JObject option = null)
        {
            str = str ?? "";
            // Deep-cloned so that database values written into parameters below never reach the
            // caller's object.
            parameters = parameters != null ? (JObject)parameters.DeepClone() : new JObject();
            option = option ?? new JObject();
            if (str.Length < 1)
            {
                return str;
            }
            // The first character selects the mode and body is the rest. For example, "$Hi
            // ${name}" gives type "$" and body "Hi ${name}".
            var type = str.Substring(0, 1);
            var body = str.Substring(1, str.Length - 1);

            // 默认返回值
            var result = str;

            var needTranslate = JSON.BoolGet(option, "needTranslate");
            var arrayFlagAndEscape = JSON.BoolGet(option, "arrayFlagAndEscape");

            switch (type)
            {
                case "$":
                    // 字符串匹配和参数替换
                    // 匹配 这样获取: obj[aasdfsadfadf]
                    foreach (var key in
                        matchPattern.Matches(str)
                            .Cast<Match>()
                            .Select(m => m.Value))
                    {
                        // A database value overrides a parameter of the same name. Keys that are
                        // not found in the database keep whatever the parameters already hold.
                        var dbValue = Db.Get(key, needTranslate);
                        if (dbValue != null)
                        {
                            parameters[key] = dbValue;
                        }
                    }

                    result = replacePattern.Replace(body, match =>
                    {
                        var key = match.Groups[1].Value;
                        // A dotted key without brackets is read as one literal property name, so
                        // "a.b" reads parameters["a.b"], where the database value was stored
                        // above, instead of walking into an object a.
                        if (key.Contains(".") && !key.Contains("["))
                        {
                            return (string)JSON.Get(parameters, "['" + key + "']");
                        }
                        var value = JSON.Get(parameters, key ?? "");

                        if (value is JArray)
                        {
                            // In flagged mode, commas inside elements become "|CommaEscape|" and
                            // the text is prefixed "isArray:". The random-pick function in
                            // TypeStringFunc strips both markers again.
                            if (arrayFlagAndEscape)
                            {
                                var outStr = "";
                                foreach (JValue v in value)
                                {
                                    var valueStr = (string)v;

                                    outStr += valueStr.Replace(",", "|CommaEscape|");
                                }

                                return "isArray:" + outStr;
                            }
                            else
                            {
                                // Without the flag, elements are joined with commas using each
                                // token's ToString form.
                                return string.Join<JToken>(",", value);
                            }
                        }
                        else
                        {
                            return (string)value;
                        }
                    });
                    break;
                case "=":
                    // 字符串匹配和参数替换
                    foreach (var key in
                        matchPattern.Matches(str)
                            .Cast<Match>()
                            .Select(m => m.Value))
                    {
                        var dbValue = Db.Get(key, needTranslate);
                        if (dbValue != null)
                        {
                            parameters[key] = dbValue;
                        }
                    }

                    result = replacePattern.Replace(body, match =>
                    {
                        var key = match.Groups[1].Value;
                        if (key.Contains(".") && !key.Contains("["))
                        {
                            return (string)JSON.Get(parameters, "['" + key + "']");
                        }
                        var value = JSON.Get(parameters, key ?? "");

                        if (value is JArray)
                        {
                            if (arrayFlagAndEscape)
                            {
                                var outStr = "";
                                foreach (JValue v in value)
                                {
                                    var valueStr = (string)v;

                                    outStr += valueStr.Replace(",", "|CommaEscape|");
                                }

                                return "isArray:" + outStr;
                            }
                            else
                            {
                                return string.Join<JToken>(",", value);
                            }
                        }
                        else
                        {
                            return (string)value;
                        }
                    });

                    // 表达式，脚本里面拼接字符串使用 & 符号，用这个途径替换下
                    if (Regex.IsMatch(result, "&"))
                    {
                        // The greedy pattern splits at the last "&", so "a&b&c" becomes
                        // "CONCATENATE(a&b,c)". The pattern does not span line breaks.
                        result = Regex.Replace(result, @"(.+)&(.+)", "CONCATENATE($1,$2)");
                    }

                    try
                    {
                        // If parsing or evaluation fails, the error is logged and body is returned
                        // as it was before placeholder substitution.
                        ce ??= new CalcEngine.CalcEngine();
                        result = ce.Parse(result).Evaluate().ToString();
                    }
                    catch (Exception ex)
                    {
                        LogLog.Error(ex);
                        result = body;
                    }
                    break;
                case "#":
                    // '#' 不再支持渲染多语言，鉴于过去的代码使用 #  已兼容化处理
                    result = body;
                    break;
                case "/":
                    // 类型函数
                    if (!str.Contains("(") || !str.Contains(")"))
                    {
                        break;
                    }

                    // Captures a letters-only function name, and everything up to the last ")" as
                    // the argument text. For example, "getRandomStringFromArray(list)" gives func
                    // "getRandomStringFromArray" and args "list".
                    var expression = new Regex(@"^([a-zA-Z]+)\((.*)\)");
                    if (!expression.IsMatch(body))
                    {
                        break;
                    }

                    var call = expression.Match(body);
                    var func = call.Groups[1].ToString();
                    // The split is on every comma, so a quoted argument that contains a comma
                    // becomes two arguments.
                    var args = call.Groups[2]
                        .ToString()
                        .Split(',')
                        .Select(arg =>
                        {
                            // Quotes are removed, and then each argument is expanded as "$" + arg.
                            // So "${list}" is replaced from the parameters, while a bare "list"
                            // comes back unchanged.
                            if (arg.Contains("\""))
                            {
                                // 参数去除引号
                                arg = Regex.Replace(arg, "\"", "");
                            }

                            // 自动拼像是 $[result] 字符串转义，因为有些函数需要从参数库中拿数据
                            arg = Stringlize("$" + arg, parameters, new JObject()
                            {
                                ["arrayFlagAndEscape"] = true,
                            });

                            return arg;
                        })
                        .ToArray(); // 参数数组，均为string类型

                    // Reflection only checks that TypeStringFunc has a public method named like
                    // func with its first letter upper-cased. The call itself goes through the
                    // name switch in TypeStringFunc.Invoke, which returns "" for names it does not
                    // list.
                    var funcType = Type.GetType("Render.Models.TypeStringFunc");
                    var mi = funcType.GetMethod(func[0].ToString().ToUpper() + func.Substring(1));
                    if (mi == null)
                    {
                        break;
                    }

                    result = TypeStringFunc.Invoke(func, args);
                    break;
                default:
                    // Unknown prefixes, including a leading space or digit, leave the string
                    // untouched.
                    result = str;
                    break;
            }

            return result;
        }
    }
}
