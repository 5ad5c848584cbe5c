/*
 * A GeComponent reporting geType "group"; rendering, children, jobs and destruction are all
 * inherited.
 */
using Newtonsoft.Json.Linq;
using Render.Scenes;

namespace Render.Components.GameObjects {
    public class GeGroup : GeComponent {
        // 组件 id
        private string id;

        public GeGroup(GeScene scene, JObject config) : base(scene, config) {
            geType = "group";
        }
    }
}
