/*
 * Filters jobs: CheckJob tests a single job, and Select returns a list chosen from the given jobs.
 */
using System.Collections.Generic;

namespace Render.Scenes.Jobs
{
    public interface IJobSelector
    {
        bool CheckJob( IJob job );
        IList<IJob> Select( IList<IJob> jobs );
    }
}
