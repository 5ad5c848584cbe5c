/*
 * Creates or overwrites a scene prop by filling the "from.from" template from current props and
 * storing the result under the "to" key in both prop maps.
 */
using Render.Models;
using Render.Utils;

namespace Render.Scenes.Jobs.PropJob
{
    public class GePropJob : GeJob
    {

        public override void Execute(GeScene scene)
        {

            var from = JSON.Get(jsonConfig, "from.from")?.ToString() ?? "";
            var to = jsonConfig.GetValue("to")?.ToString() ?? "";

            // create a prop
            scene.propsT[to] = scene.props[to] = TypeString.Stringlize(from, scene.GetProps());

            scene.needRenderAll = true;
        }
    }
}
