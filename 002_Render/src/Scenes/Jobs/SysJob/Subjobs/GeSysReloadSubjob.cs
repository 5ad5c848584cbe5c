/*
 * Stops music, sound and voice playback through the scene's audio job. It then asks the scene to
 * move on with an empty first argument, action "init" and force set to true, so the stop happens
 * before the scene is reinitialised.
 */
using Newtonsoft.Json.Linq;
using Render.Scenes.Helpers;

namespace Render.Scenes.Jobs.SysJob.Subjobs
{
    public class GeSysReloadSubjob : GeSysSubjob
    {
        public override void Execute(GeScene scene)
        {
            GeSceneHelper.RunAudioJob(scene, new JObject
            {
                ["job"] = new JObject
                {
                    ["action"] = "stopTypeList",
                    ["payload"] = new JObject {["stopTypeList"] = new JArray {"music", "sound", "voice"}}
                }
            });

            var nextParams = NewNextParams();
            nextParams["action"] = "init";
            nextParams["payload"]["force"] = true;
            scene.NextScene(new JObject(), nextParams);
        }
    }
}
