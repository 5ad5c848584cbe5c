/*
 * Scene job contract: it is configured from JSON, reports IsActive, and runs against a GeScene
 * either synchronously or asynchronously.
 */
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Render.Scenes.Jobs
{
    public interface IJob
    {
        bool IsActive { get; }

        void SetConfig( JObject jsonConfig );
        void Execute( GeScene scene );
        Task ExecuteAsync( GeScene scene );
    }
}
