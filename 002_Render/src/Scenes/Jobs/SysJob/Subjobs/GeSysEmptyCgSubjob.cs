/*
 * Locks a CG entry again: it updates the record whose id is the numeric form of the resolved key,
 * setting unlock to false.
 */
using Newtonsoft.Json.Linq;
using Render.Database.Sys;
using Render.Utils;

namespace Render.Scenes.Jobs.SysJob.Subjobs
{
    public class GeSysEmptyCgSubjob : GeSysSubjob
    {
        public override void Execute(GeScene scene)
        {
            var key = GetKey(scene, jsonConfig);
            var cg = new Cg();
            cg.UpdateOne(
                new JObject() { ["id"] = Number.FromString(key) },
                new JObject() { ["unlock"] = false }
            );
        }
    }
}
