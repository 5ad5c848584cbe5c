using Newtonsoft.Json.Linq;
using Render.Scenes.Helpers;

namespace Render.Scenes.Jobs.SysJob.Subjobs
{
    public class GeSysReloadSubjob : GeSysSubjob
    {
        public override void Execute(GeScene scene)
        {
            // Audio of types music, sound and voice is stopped before the scene is reinitialised
            // with force set.
            var tempScene = scene;
            var jsonObject = new JObject
            {
                ["job"] = new JObject
                {
                    ["action"] = "stopTypeList",
                    ["payload"] = new JObject {["stopTypeList"] = new JArray {"music", "sound", "voice"}}
                }
            };
            GeSceneHelper.RunAudioJob(tempScene, jsonObject);

            var jobject = NewNextParams();
            jobject["action"] = "init";
            jobject["payload"]["force"] = true;
            scene.NextScene(new JObject(), jobject);
        }
    }
}
