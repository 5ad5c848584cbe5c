/*
 * Runs a database job unless the scene opts out, then lets the scene react to the config and flags
 * a full re-render.
 */
using Newtonsoft.Json.Linq;
using UnityEngine;
using Render.Utils;
using Render.Models;

namespace Render.Scenes.Jobs.DbJob
{
    public class GeDbJob: GeJob
    {
        public override void Execute(GeScene scene)
        {
            if (scene.SkipDBJob)
            {
                return;
            }

            Db.RunJob(jsonConfig);
            scene.WatchHandler(jsonConfig);
            scene.needRenderAll = true;
        }
    }
}
