/*
 * Turns any job that is not of type "scene" and names an event into a bind job on the same config,
 * registering that event with the scene; other jobs do nothing.
 */
using Newtonsoft.Json.Linq;
using Render.Scenes.Jobs.BindJob;

namespace Render.Scenes.Jobs.DefaultJob
{
    public class GeDefaultJob : GeJob
    {
        public override void Execute(GeScene scene)
        {
            // register events
            if ((string)jsonConfig["type"] != "scene" && !string.IsNullOrEmpty((string)jsonConfig["event"]))
            {
                var bindJob = new GeBindJob();
                bindJob.SetConfig(jsonConfig);
                bindJob.Execute(scene);
            }
        }
    }
}
