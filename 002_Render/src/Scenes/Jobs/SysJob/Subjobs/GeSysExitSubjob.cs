using Newtonsoft.Json.Linq;

namespace Render.Scenes.Jobs.SysJob.Subjobs
{
    public class GeSysExitSubjob : GeSysSubjob
    {
        public override void Execute(GeScene scene)
        {
            // Stops further scene events, then passes an empty payload to the scene's Exit handler.
            scene.stopAllEvents = true;
            scene.model.Exit.Invoke(new JObject());
        }
    }
}
