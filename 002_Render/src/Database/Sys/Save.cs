/*
 * Table "save" in the "sys" database. Rows are looked up by a "key" field instead of "id", and
 * Clear empties the table.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Render.Database.Sys
{
    /// <summary>
    /// 可保存对象
    /// </summary>
    public class Save : DataAccessObject
    {
        public Save() : base("base")
        {
            dbName = "sys";
            tableName = "save";
        }

        /// <summary>
        /// 根据条件 存在更新 不存在创建
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public override JObject UpdateOrCreateOne(JObject condition, JObject row)
        {
            // A match is merged with the new fields and a fresh updated_at. A new row gets equal
            // created_at and updated_at values and no generated id.
            var find = FindOne(condition);
            if (find != null)
            {
                row["updated_at"] = DateTime.Now;
                return UpdateOne(condition, row);
            }
            else
            {
                var rows = (JArray)Get(new JArray());
                row["updated_at"] = row["created_at"] = DateTime.Now;
                rows.Add(row);
                Set(rows);
                return row;
            }
        }
        
        /// <summary>
        /// 根据数字ID,查询数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override JObject FindById(int id)
        {
            var json = (JArray)Get(new JArray());
            for (var i = 0; i < json.Count; i++)
            {
                var row = (JObject)json[i];
                // The key is compared as text, so id 3 matches a key of "3"; a row without a key
                // gives null and never matches.
                if (string.Equals((string)row["key"], id.ToString()))
                {
                    return row;
                }
            }
            return null;
        }
 
        /// <summary>
        /// 删除
        /// </summary>
        public void Clear()
        {
            // Replaces the table with an empty array, written through Set.
            Set(new JArray());
        }
    }
}
