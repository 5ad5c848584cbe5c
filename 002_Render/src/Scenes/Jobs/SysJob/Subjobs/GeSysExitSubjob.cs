using Newtonsoft.Json.Linq;

namespace Render.Scenes.Jobs.SysJob.Subjobs
{
    public class GeSysExitSubjob : GeSysSubjob
    {
        public override void Execute(GeScene scene)
        {
            // Passes an empty payload to the scene's Exit handler.
            scene.model.Exit.Invoke(new JObject());
        }
    }
}
