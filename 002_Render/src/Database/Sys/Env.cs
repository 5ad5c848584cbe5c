/*
 * Table "env" in the "sys" database, whose upsert fills a newly created row with default settings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Render.Database.Sys
{
    public class Env : DataAccessObject
    {
        public Env():base("base")
        {
            dbName = "sys";
            tableName = "env";
        }


        /// <summary>
        /// 根据条件 存在更新 不存在创建
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public override JObject UpdateOrCreateOne(JObject condition, JObject row)
        {
            // A match is merged with the given fields and a new updated_at. A new row gets cg 0,
            // the initial volumes from Game.renderConfig and a 1920 by 1080 resolution with type
            // 1, and these defaults overwrite the same keys in row. The condition itself is not
            // copied into the new row.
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
                row["cg"] = 0;
                row["music"] = Models.Game.renderConfig.initSysVolumeMusic;
                row["sound"] = Models.Game.renderConfig.initSysVolumeSound;
                row["voice"] = Models.Game.renderConfig.initSysVolumeVoice;
                row["resolutionType"] = 1;
                row["resolutionWidth"] = 1920;
                row["resolutionHeight"] = 1080;
                rows.Add(row);
                Set(rows);
                return row;
            }
        }
    }
}
