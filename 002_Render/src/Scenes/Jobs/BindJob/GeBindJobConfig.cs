/*
 * Reads a bind job's event name and target element from its JSON config; a missing key leaves that
 * field null.
 */
using Newtonsoft.Json.Linq;
using Render.Components;
using Render.Models;
using Render.Utils;
using Render.Scenes.Helpers;

namespace Render.Scenes.Jobs.BindJob
{
    public struct GeBindJobConfig
    {
        public string EventName;
        public string Element;

        public GeBindJobConfig(JObject jsonConfig)
        {
            EventName = (string)jsonConfig.GetValue("event");
            Element = (string)jsonConfig.GetValue("element");
        }
    }
}
