/*
 * Runs a named pack of jobs. The config's "key" is matched first against the "_cid" of each entry
 * in the game's "app.packs", then against a scene prop of the same name. The "jobs" array of the
 * first match runs on the scene.
 */
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Render.Models;
using Render.Utils;

namespace Render.Scenes.Jobs.PackJob
{
    public class GePackJob : GeJob
    {
        JArray GetPackJobs(GeScene scene)
        {
            string key = (string)jsonConfig.GetValue("key");

            if (string.IsNullOrEmpty(key))
            {
                return null;
            }

            foreach (JObject item in JSON.JArrayGet(Game.staticGameJson, "app.packs"))
            {
                if (key.Equals((string)item.GetValue("_cid")))
                {
                    return JSON.JArrayGet(item, "jobs");
                }
            }

            // Packs win over props, so a key found in both uses the pack's jobs.
            if (scene.props.ContainsKey(key))
            {
                return JSON.JArrayGet(scene.props[key], "jobs");
            }

            return null;
        }

        public override void Execute(GeScene scene)
        {
            JArray jobs = GetPackJobs(scene);
            if (jobs == null) return;

            GeJobFactory.RunJobsAsync(scene, jobs, "element");
        }

        public override Task ExecuteAsync(GeScene scene)
        {
            // A job with no repeat, delay or async flag runs inline, and its task is returned so
            // callers can await the pack.
            if (jobConfig.repeat == 0 && jobConfig.delay == 0 && !jobConfig.useAsync)
            {
                JArray jobs = GetPackJobs(scene);
                if (jobs == null) return Task.CompletedTask;

                return GeJobFactory.RunJobsAsync(scene, jobs, "element");
            }
            else
            {
                return base.ExecuteAsync(scene);
            }
        }
    }
}
