/*
 * Sends a language change carrying the "code" argument to the scene model, then notifies watchers
 * of sys.env.language.1. A missing code is sent as an empty string. When the current scene's id is
 * "language", it also requests the next scene with action "init" and force set to true.
 */
using Newtonsoft.Json.Linq;

namespace Render.Scenes.Jobs.SysJob.Subjobs
{
    public class GeSysLanguageSubjob : GeSysSubjob
    {
        public override void Execute(GeScene scene)
        {
            var args = GetArgs(scene, jsonConfig);
            var code = args.GetValue("code")?.ToString() ?? "";

            scene.model.Language.Invoke(new JObject {["action"] = "change", ["payload"] = new JObject {["code"] = code}});
            scene.WatchHandler(new JObject {["to"] = "sys.env.language.1"});
            if ("language".Equals(scene.GetId()))
            {
                var nextParams = NewNextParams();
                nextParams["action"] = "init";
                nextParams["payload"]["force"] = true;
                scene.NextScene(new JObject(), nextParams);
            }
        }
    }
}
