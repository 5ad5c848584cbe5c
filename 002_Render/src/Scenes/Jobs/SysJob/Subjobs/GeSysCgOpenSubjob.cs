/*
 * Stores the "open" argument as an integer under sys.env.cg.1 in the database, then notifies the
 * scene's watchers of that key.
 */
using Newtonsoft.Json.Linq;
using Render.Models;

namespace Render.Scenes.Jobs.SysJob.Subjobs
{
    public class GeSysCgOpenSubjob : GeSysSubjob
    {
        public override void Execute(GeScene scene)
        {
            var args = GetArgs(scene, jsonConfig);

            Db.Set("sys.env.cg.1", Utils.JSON.IntGet(args, "open"));
            scene.WatchHandler(new JObject {["to"] = "sys.env.cg.1"});
        }
    }
}
