/*
 * Plays a scene's transition effects. When they finish, it recycles or clears the scene if the
 * scene has meanwhile reached its destroy or destroyed lifecycle stage.
 */
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using Render.Utils;

namespace Render.Scenes.Jobs.SceneTransitionJob
{
    public class GeSceneTransitionJob : GeJob
    {
        public override void Execute(GeScene scene)
        {
            // The continuation is posted to the synchronization context that is current at this
            // call, so the call must come from a thread that has one.
            scene.RunEffects(JSON.JArrayGet(jsonConfig, "effects")).ContinueWith(t =>
            {
                if ("destroy".Equals(scene._lifecycle) || "destroyed".Equals(scene._lifecycle))
                {
                    // do something after scene unloaded
                    scene.RecycleOrClear();
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        public override Task ExecuteAsync(GeScene scene)
        {
            // Without repeat, delay or async, the returned task completes only after the lifecycle
            // check, so awaiting callers see the scene already recycled.
            if (jobConfig.repeat == 0 && jobConfig.delay == 0 && !jobConfig.useAsync)
            {
                return scene.RunEffects(JSON.JArrayGet(jsonConfig, "effects")).ContinueWith(t =>
                {
                    if ("destroy".Equals(scene._lifecycle) || "destroyed".Equals(scene._lifecycle))
                    {
                        // do something after scene unloaded
                        scene.RecycleOrClear();
                    }
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }
            else
            {
                return base.ExecuteAsync(scene);
            }
        }
    }
}
