/*
 * Table "game_log" in the "sys" database, kept short by removing rows from the front of the array
 * before each insert.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Render.Utils;

namespace Render.Database.Sys
{
    public class GameLog : DataAccessObject
    {
        public GameLog():base("base")
        {
            dbName = "sys";
            tableName = "game_log";
        }
        
        public override JObject InsertOne(JObject row)
        {
            // With 100 rows the loop runs once (i is 99, then 100 against a count of 99), leaving
            // 99 rows before the new row brings the count back to 100; with 101 rows, two are
            // removed.
            var limit = 100;
            var rows = JSON.JArrayGet(Get(new JArray()));
            int id = 0;
            if (rows.Count > limit - 1)
            {
                for (int i = limit - 1; i <= rows.Count; i++)
                {
                    rows.RemoveAt(0);
                }
            }
            for (var i = 0; i < rows.Count; i++)
            {
                var r = (JObject)rows[i];
                var cId = JSON.IntGet(r, "id");
                if (cId > id)
                {
                    id = cId;
                }
            }
            // The id is one more than the largest id left after trimming, or 1 for an empty table.
            var newId = id + 1;
            row["id"] = newId;
            row["updated_at"] = row["created_at"] = DateTime.Now;
            rows.Add(row);
            Set(rows);
            return row;
        }
    }
}
