/*
 * Loads a save into a scene change: it stops audio, reads the stored data and asks the scene to
 * move to the saved scene.
 */
using Newtonsoft.Json.Linq;
using Render.Models;
using Render.Scenes.Helpers;
using Render.Utils;

namespace Render.Scenes.Jobs.SysJob.Subjobs
{
    public class GeSysLoadSubjob : GeSysSubjob
    {
        public override void Execute(GeScene scene)
        {
            var args = GetArgs(scene, jsonConfig);
            var nextParams = NewNextParams();
            var key = GetKey(args);
            // A missing save is only logged, so no audio stops and the scene does not change.
            if (Db.HasSaveKey(key) == null)
            {
                LogLog.Debug(scene.uuid + " have no load record, not found key=" + key);
                return;
            }

            // Music, sound and voice are stopped before the scene switch.
            GeSceneHelper.RunAudioJob(scene, new JObject()
            {
                ["job"] = new JObject()
                {
                    ["action"] = "stopTypeList",
                    ["payload"] = new JObject()
                    {
                        ["stopTypeList"] = new JArray()
                        {
                            "music",
                            "sound",
                            "voice"
                        }
                    }
                }
            });

            var data = Db.Load(key);
            // The destination scene comes from the save's currentSceneUuid field, and its sounds
            // are passed through in the payload.
            nextParams["payload"]["to"] = (string)JSON.Get(data, "currentSceneUuid");
            nextParams["payload"]["stopAllPlugin"] = true;
            // These flags tell the next scene that it was entered from a saved record.
            nextParams["payload"]["skipDbJob"] = true;
            nextParams["payload"]["sounds"] = data.GetValue("sounds");
            nextParams["payload"]["isLoadByRecord"] = true;
            scene.NextScene(new JObject(), nextParams);
        }
    }
}
