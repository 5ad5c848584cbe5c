/*
 * Table "cg" in the "sys" database, holding an unlock flag per entry. Upserts match rows by
 * conditions, IsUnlock checks a global switch in Env before the row's own flag, and Reset clears
 * every flag.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Render.Utils;
using System;

namespace Render.Database.Sys
{
    public class Cg : DataAccessObject
    {
        public Cg():base("base")
        {
            // The names set by the base constructor are replaced here, so the rows live in the
            // "sys" document under "cg".
            dbName = "sys";
            tableName = "cg";
        }


        /// <summary>
        /// 根据条件 存在更新 不存在创建
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public override JObject UpdateOrCreateOne(JObject condition, JObject row)
        {
            // On a match, row is merged into the first matching row together with a new
            // updated_at. Otherwise row is appended as given, with created_at and without an
            // assigned id.
            var find = FindOne(condition);
            if (find != null)
            {
                row["updated_at"] = DateTime.Now;
                return UpdateOne(condition, row);
            }
            else
            {
                var rows = (JArray)Get(new JArray());
                row["created_at"] = DateTime.Now;
                rows.Add(row);
                Set(rows);
                return row;
            }
        }

        public bool IsUnlock(int id)
        {
            // A "cg" value of 1 in the Env row with id 1 unlocks every entry. Otherwise each
            // entry's own "unlock" flag decides, and an unknown id counts as locked.
            var env = new Env();
            var envRow = env.FindOne(new JObject() { ["id"] = 1 });
            int unlockAll = 0;
            if (envRow != null)
            {
                unlockAll = JSON.IntGet(envRow, "cg");
            }
            if (unlockAll == 1) return true;
            var row = FindById(id);
            if (row == null) return false;
            return JSON.BoolGet(row, "unlock");
        }

        /// <summary>
        /// 将所有cg解锁状态重置
        /// </summary>
        public void Reset()
        {
            // Rows stay in the table; only their flags become false.
            var rows = JSON.JArrayGet(Get(new JArray()));
            foreach (var row in rows)
            {
                ((JObject)row)["unlock"] = false;
            }
            Set(rows);
        }
    }
}
