/*
 * Reads scene options from a JSON object, keeping only the flag that marks the database job as
 * skipped.
 */
using Newtonsoft.Json.Linq;
using Render.Utils;

namespace Render.Scenes
{
    public struct GeSceneConfig
    {
        public bool SkipDBJob;

        public GeSceneConfig(JObject jsonConfig)
        {
            SkipDBJob = JSON.BoolGet(jsonConfig, "skipDbJob");
        }
    }
}
