/*
 * Filters a job list down to the entries that are non-null and active, and returns them in a new
 * list in their original order. Subclasses can override CheckJob to change the test.
 */
using System.Collections.Generic;

namespace Render.Scenes.Jobs
{
    public class DefaultJobSelector : IJobSelector
    {
        public virtual bool CheckJob(IJob job)
        {
            return job != null && job.IsActive;
        }

        public virtual IList<IJob> Select(IList<IJob> jobs)
        {
            var retJobs = new List<IJob>(jobs.Count);
            for (int i = 0; i < jobs.Count; i++)
            {
                if (CheckJob(jobs[i]))
                    retJobs.Add(jobs[i]);
            }

            return retJobs;
        }
    }
}
