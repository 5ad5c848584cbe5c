/*
 * Passes the scene's props, current lifecycle and this job's config to the element helper, along
 * with the scene's element stores and its add callback, then flags a full re-render.
 */
using Newtonsoft.Json.Linq;
using Render.Scenes.Helpers;

namespace Render.Scenes.Jobs.ElementJob
{
    public class GeElementJob : GeJob
    {
        public override void Execute(GeScene scene)
        {
            GeSceneHelper.RunElementJob(scene, new JObject()
            {
                { "props", scene.GetProps() },
                { "lifecycle", scene.CurrentLifecycle },
                { "job", jsonConfig },
            }, scene.AddGameObject, scene.Elements, scene.modelElements);

            scene.needRenderAll = true;
        }
    }
}
