/*
 * Runs the audio helper on the scene, passing this job's config under a "job" key.
 */
using Render.Models;
using Render.Utils;
using UnityEngine;
using Newtonsoft.Json.Linq;
using Render.Scenes.Helpers;

namespace Render.Scenes.Jobs.AudioJob
{
    public class GeAudioJob : GeJob
    {
        public override void Execute(GeScene scene)
        {
            GeSceneHelper.RunAudioJob(scene, new JObject()
            {
                { "job", jsonConfig },
            });
        }
    }
}
