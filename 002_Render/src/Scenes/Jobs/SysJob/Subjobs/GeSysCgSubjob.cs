/*
 * Resolves a key for the scene, stops further scene events, and passes the key inside a payload to
 * the scene model's Cg handler.
 */
using Newtonsoft.Json.Linq;

namespace Render.Scenes.Jobs.SysJob.Subjobs
{
    public class GeSysCgSubjob : GeSysSubjob
    {
        public override void Execute(GeScene scene)
        {
            var key = GetKey(scene, jsonConfig);
            scene.stopAllEvents = true;
            scene.model.Cg.Invoke(new JObject {["payload"] = new JObject {["key"] = key}});
        }
    }
}
