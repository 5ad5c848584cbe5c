/*
 * Runs the jobs chosen by a conditional config. Scene.RunIfJobs checks this job's config against
 * the scene props and returns the jobs to run, or null, which counts as none.
 */
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Render.Scenes.Jobs.IfJob
{
    public class GeIfJob : GeJob
    {
        public override void Execute(GeScene scene)
        {
            JArray jobs = Render.Models.Scene.RunIfJobs(new JArray(jsonConfig), scene.GetProps());
            jobs ??= new JArray();

            if (jobs.Count == 0) return;

            GeJobFactory.RunJobsAsync(scene, jobs, "element");
        }

        public override Task ExecuteAsync(GeScene scene)
        {
            // With no repeat, delay or async flag, the chosen jobs run inline and their task goes
            // back to the caller; otherwise the base class schedules the job.
            if (jobConfig.repeat == 0 && jobConfig.delay == 0 && !jobConfig.useAsync)
            {
                JArray jobs = Render.Models.Scene.RunIfJobs(new JArray(jsonConfig), scene.GetProps());
                jobs ??= new JArray();

                if (jobs.Count == 0) return Task.CompletedTask;

                return GeJobFactory.RunJobsAsync(scene, jobs, "element");
            }
            else
            {
                return base.ExecuteAsync(scene);
            }
        }
    }
}
