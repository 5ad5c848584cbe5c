/*
 * Deletes the save stored under the resolved key, and does nothing when Db reports that key has no
 * save.
 */
using Newtonsoft.Json.Linq;
using Render.Database.Sys;
using Render.Models;
using Render.Utils;

namespace Render.Scenes.Jobs.SysJob.Subjobs
{
    public class GeSysEmptySaveSubjob : GeSysSubjob
    {
        public override void Execute(GeScene scene)
        {
            var key = GetKey(scene, jsonConfig);
            if (Db.HasSaveKey(key) == null) return;

            var save = new Save();
            save.DeleteOne(new JObject() { ["key"] = key });
        }
    }
}
