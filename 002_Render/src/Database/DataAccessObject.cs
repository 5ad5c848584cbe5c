/*
 * Stores a table as one JSON value under tableName, inside a named database object that is read
 * and written through LocalDb. Get and Set load and replace that whole value. The row methods
 * treat it as an array of objects: they read it, change it in memory and write the full array back
 * with Set. Rows are matched either by an integer "id" or by field equality conditions turned into
 * a JSONPath filter, and UpdateOrCreateOne is left for subclasses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Render.Utils;


namespace Render.Database
{
    public class DataAccessObject
    {
        /// <summary>
        /// Name of the LocalDb entry that holds every table of this object; subclasses replace it
        /// after calling the base constructor.
        /// </summary>
        protected string dbName = "db";

        /// <summary>
        /// Key of this table inside the database object.
        /// </summary>
        protected string tableName = "";

        public DataAccessObject(string tableName= "base")
        {
            dbName = "db";
            this.tableName = tableName;
        }
        
        /// <summary>
        /// 存档
        /// </summary>
        /// <returns></returns>
        public static JObject GetSchema()
        {
            // The schema is kept as the "schema" table of the "db" database.
            var schema = new DataAccessObject("schema");
            return (JObject)schema.Get();
        }

        
        /// <summary>
        /// 存档
        /// </summary>
        /// <returns></returns>
        public static JObject SetSchema(JObject dbJson)
        {
            var schema = new DataAccessObject("schema");
            schema.Set(dbJson);
            return dbJson;
        }
        
        
        /// <summary>
        /// Reads the whole database object and returns this table's value, or defaultValue when the
        /// key is absent; the default itself is not stored.
        /// </summary>
        public JToken Get(JToken defaultValue =null)
        {
            var json = LocalDb.Get(dbName);
            return json[tableName] ?? defaultValue;
        }

        /// <summary>
        /// Replaces this table's value and writes the database object back through LocalDb.Set;
        /// other tables in the object are kept.
        /// </summary>
        public JToken Set(JToken value)
        {
            var json = LocalDb.Get(dbName);
            json[tableName]=value;
            LocalDb.Set(dbName, json);
            return value;
        }
        
        
        /// <summary>
        /// 验证器。
        /// </summary>
        /// <param name="row"></param>
        private void Validator(JObject row)
        {
        }

        /// <summary>
        /// 根据数字ID,查询数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public virtual JObject FindById(int id)
        {
            // Scans the rows in order and returns the first one with a matching "id", or null; a
            // missing table reads as empty.
            var json = (JArray)Get(new JArray());
            for (var i = 0; i < json.Count; i++)
            {
                var row = (JObject)json[i];
                if (JSON.IntGet(row, "id").Equals(id))
                {
                    return row;
                }
            }
            return null;
        }
        
        /// <summary>
        /// 根据条件查询出第一个数据
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public JObject FindOne(JObject conditions)
        {
            // Delegates to JSON.Find over the table, which is an empty array when the table is
            // absent.
            return JSON.Find((JArray)Get(new JArray()), conditions);
        }

        
        /// <summary>
        /// 创建一条数据
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public virtual JObject InsertOne(JObject row)
        {
            // The new id is one more than the largest existing id, or 1 for an empty table; ids 1,
            // 2 and 5 give 6. Both timestamps get the same local time.
            var array = JSON.JArrayGet(Get(new JArray()));
            int id = 0;
            for (var i = 0; i < array.Count; i++)
            {
                var r = (JObject)array[i];
                var cId = JSON.IntGet(r, "id");
                if (cId > id)
                {
                    id = cId;
                }
            }
            var newId = id + 1;
            row["id"] = newId;
            row["updated_at"] = row["created_at"] = DateTime.Now;
            array.Add(row);
            Set(array);
            return row;
        }

        /// <summary>
        /// 根据条件, 更新,找到的第一条数据
        /// </summary>
        /// <param name="conditions"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public JObject UpdateOne(JObject conditions,  JObject row)
        {
            // Only the first matching row is changed, and arrays in row replace those in the
            // stored row rather than being combined. The table is written back even when nothing
            // matched, and null is returned in that case.
            var array = (JArray)Get(new JArray());
            var one = Find(array, conditions);
            Validator(one);
            if (one != null)
            {
                one.Merge(row, new JsonMergeSettings()
                {
                    MergeArrayHandling = MergeArrayHandling.Replace
                });
            }
            Set(array);
            return one;
        }

        /// <summary>
        /// 根据条件, 删除 找到的第一条数据
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public JObject DeleteOne(JObject conditions)
        {
            // Removes only the first match; when nothing matches, nothing is written and null is
            // returned.
            var array = (JArray)Get(new JArray());
            var one = Find(array, conditions);
            if (one == null) return null;
            array.Remove(one);
            Set(array);
            return one;
        }
        
        /// <summary>
        /// 条件搜索
        /// </summary>
        /// <param name="o"></param>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public static JObject Find(JArray o, JObject conditions)
        {
            // Builds a JSONPath filter from the conditions and returns the first matching object,
            // or null. For example, {"id":1,"name":"a"} becomes $[?(@.id==1 && @.name=='a')].
            var clauses = new string[conditions.Children<JProperty>().Count()];
            var i = 0;
            foreach (JProperty jp in conditions.Children<JProperty>())
            {
                string value = "";
                // Numbers and booleans go in unquoted; null values compare to null; everything
                // else, the empty string included, is compared as a quoted string.
                if (jp.Value.Type is JTokenType.Integer or JTokenType.Float or JTokenType.Boolean)
                {
                    value = jp.Value.ToString(Formatting.None);
                }
                else if (jp.Value.Type == JTokenType.Null)
                {
                    value = "null";
                }
                else
                {
                    // Backslashes and quotes are escaped, so the value stays one quoted string.
                    value = $"'{jp.Value.ToString().Replace("\\", "\\\\").Replace("'", "\\'")}'";
                }
                clauses[i] = $"@.{jp.Name}=={value}";
                i++;
            }
            var query = string.Join(" && ", clauses);
            var selectTokens = o.SelectTokens($"$[?({query})]").ToList();
            if (selectTokens.Count < 1) return null;
            return (JObject)selectTokens[0];
        }

        
        /// <summary>
        /// 根据条件 存在更新 不存在创建
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public virtual JObject UpdateOrCreateOne(JObject condition, JObject row)
        {
            // The base version only logs and returns null; subclasses that support upserts
            // override it.
            LogLog.Error("Please override this method");
            return null;
        }
    }
}
