/*
 * Evaluates condition objects from a JSON scene configuration against a parameter object, and
 * picks a branch from "ifs" jobs. ConditionObjParse expands operands a and b through
 * TypeString.Stringlize and compares them either as strings or as floats. RunSceneIfJobs and
 * RunIfJobs walk the condition groups of the first job that has an "ifs" key. They return the
 * target scene name or the job list of the first group that passes, or else the else branch. Jobs
 * after that first "ifs" job are never examined.
 */
using Newtonsoft.Json.Linq;
using UnityEngine;
using Render.Utils;
using System.Linq;

namespace Render.Models
{
    public class Scene : AbstractBaseScene
    {
        public Scene(JObject config)
        {
            Init(config);
        }

        public static bool ConditionObjParse(
            JObject condition,
            JObject parameters
        )
        {
            var aValue = condition.GetValue("a");
            var op = (string)condition.GetValue("op");
            var bValue = condition.GetValue("b");

            var isParseA = true;
            // An "a" operand that contains "=" anywhere, such as an "=" formula for Stringlize,
            // switches every comparison below to numbers. Otherwise the comparisons use strings.
            if (((string)aValue).Contains("="))
            {
                isParseA = false;
            }

            var aStr = TypeString.Stringlize((string)aValue, parameters);
            // Both the string and numeric forms of a are computed up front, although only one of
            // them is used, depending on isParseA.
            var aNum = Float.FromString(aStr);

            var bArr = new JArray();

            // An array b has no single string value, so the empty string is expanded here instead,
            // and the array's elements are handled in the loop below.
            var bJArrayStingStr = bValue.Type.Equals(JTokenType.Array) ? "" : (string)bValue;
            var bStr = TypeString.Stringlize(bJArrayStingStr, parameters);
            var bNum = Float.FromString(bStr);

            if ("array".Equals(bValue.Type.ToString().ToLower()))
            {
                var array = new JArray();
                foreach (var subValue in bValue)
                {
                    // Only integer elements are expanded through Stringlize. Each is stored as an
                    // int when the result parses as one, otherwise as the string. Elements of any
                    // other type are copied unchanged.
                    if (subValue.Type.ToString().ToLower() == "integer")
                    {
                        var newStr = TypeString.Stringlize((string)subValue, parameters);
                        var isInt = int.TryParse(newStr, out var outInt);
                        if (isInt)
                        {
                            array.Add(outInt);
                        }
                        else
                        {
                            array.Add(newStr);
                        }
                    }
                    else
                    {
                        array.Add(subValue);
                    }
                }
                bArr = array;
            }
            if (isParseA)
            {
                switch (op)
                {
                    case "oneOf":
                    case "in":
                        {
                            // aStr is converted to a JValue and found by JToken equality. With b =
                            // ["x","y"] and a expanding to "y", the index is 1 and "in" is true.
                            var index = bArr.ToList().IndexOf(aStr);
                            return index >= 0;
                        }
                    case "notIn":
                        {
                            var index = bArr.ToList().IndexOf(aStr);
                            return index < 0;
                        }
                    // String mode compares ordinally and supports only membership and equality.
                    // Ordering operators return false.
                    case "=":
                        return aStr.Equals(bStr);
                    case "!=":
                        return !aStr.Equals(bStr);
                    default:
                        return false;
                }
            }
            else
            {
                switch (op)
                {
                    case "oneOf":
                    case "in":
                        {
                            // Both the float and its truncated int are searched, so a = 3.0 finds
                            // an element stored as int 3. Because of truncation, 3.7 also finds 3.
                            var indexFloat = bArr.ToList().IndexOf(aNum);
                            var indexInt = bArr.ToList().IndexOf((int)aNum);
                            return indexFloat >= 0 || indexInt >= 0;
                        }
                    case "notIn":
                        {
                            var indexFloat = bArr.ToList().IndexOf(aNum);
                            var indexInt = bArr.ToList().IndexOf((int)aNum);
                            return (indexFloat < 0) && (indexInt < 0);
                        }
                    case "=":
                        // Exact float equality, so values that differ only by rounding compare
                        // unequal.
                        return aNum.Equals(bNum);
                    case "!=":
                        return !aNum.Equals(bNum);
                    case ">":
                        return aNum > bNum;
                    case ">=":
                        return aNum >= bNum;
                    case "<":
                        return aNum < bNum;
                    case "<=":
                        return aNum <= bNum;
                    default:
                        return false;
                }
            }
        }

        public static string RunSceneIfJobs(JArray jobs = null, JObject paramters = null)
        {
            jobs = jobs ?? new JArray();
            foreach (JObject job in jobs)
            {
                if (job["ifs"] != null)
                {
                    var ifs = (JArray)job["ifs"];
                    // Read before any group is tested. It is returned when no group passes.
                    var elseSceneName = (string)JSON.Get(job, "else.to");
                    foreach (JObject condObj in ifs)
                    {
                        var conds = (JArray)condObj["conds"];
                        var type = (string)condObj["type"];
                        var newConds = new JArray();
                        foreach (JObject cond in conds)
                        {
                            // 参数替换
                            var testCond = new JObject()
                            {
                                ["a"] = JSON.Get(cond, "a.from"),
                                ["b"] = JSON.Get(cond, "b.from"),
                                ["op"] = JSON.Get(cond, "op"),
                            };
                            var result = ConditionObjParse(testCond, paramters);
                            // In a "oneOf" group, the first passing condition selects the group
                            // immediately. Any other type needs every condition to pass.
                            if (result && "oneOf".Equals(type))
                            {
                                return (string)condObj["to"];
                            }

                            if (result)
                            {
                                newConds.Add(cond);
                            }

                        }

                        // Counting passes gives an all-of test. With three conditions and two
                        // passing, 2 != 3, so the next group is tried. An empty conds array passes
                        // immediately.
                        if (newConds.Count == conds.Count)
                        {
                            return (string)condObj["to"];
                        }
                    }

                    return elseSceneName;
                }
            }
            // Null when no job has "ifs", which includes a null or empty jobs array.
            return null;
        }

        /// <summary>
        /// Chooses a branch the same way as RunSceneIfJobs but returns the selected group's "jobs"
        /// array, or "else.jobs".
        /// </summary>
        public static JArray RunIfJobs(JArray jobs = null, JObject paramters = null)
        {
            jobs = jobs ?? new JArray();
            foreach (JObject job in jobs)
            {
                if (job["ifs"] != null)
                {
                    var ifs = (JArray)job["ifs"];
                    var elseSceneJobs = (JArray)JSON.Get(job, "else.jobs");
                    foreach (JObject condObj in ifs)
                    {
                        var conds = (JArray)condObj["conds"];
                        var type = (string)condObj["type"];
                        var tmpConds = new JArray();
                        foreach (JObject cond in conds)
                        {
                            // 参数替换
                            var testCond = new JObject()
                            {
                                ["a"] = JSON.Get(cond, "a.from"),
                                ["b"] = JSON.Get(cond, "b.from"),
                                ["op"] = JSON.Get(cond, "op"),
                            };
                            var result = ConditionObjParse(testCond, paramters);
                            if (result && "oneOf".Equals(type))
                            {
                                return JSON.JArrayGet(condObj, "jobs");
                            }

                            if (result)
                            {
                                tmpConds.Add(cond);
                            }

                        }

                        if (tmpConds.Count == conds.Count)
                        {
                            return JSON.JArrayGet(condObj, "jobs");
                        }
                    }

                    return elseSceneJobs;
                }
            }
            // An empty array rather than null when no job has "ifs", so the caller can iterate the
            // result directly.
            return new JArray();
        }
    }
}
