/*
 * Sets the volume for the audio category named by the job's command. The value is stored under
 * sys.env.<command>.1, watchers are notified, and each audio component whose type matches the
 * command is rescaled. The new volume defaults to 0.6 when absent.
 */
using Newtonsoft.Json.Linq;
using Render.Components;
using Render.Components.GameObjects;
using Render.Models;
using Component = Render.Components.Component;

namespace Render.Scenes.Jobs.SysJob.Subjobs
{
    public class GeSysMusicSubjob : GeSysSubjob
    {
        public override void Execute(GeScene scene)
        {
            var args = GetArgs(scene, jsonConfig);
            string command = (string) jsonConfig.GetValue("command");

            var volume = args.ContainsKey("volume") ? Utils.JSON.FloatGet(args, "volume") : 0.6f;
            Db.Set($"sys.env.{command}.1", volume);
            scene.WatchHandler(new JObject {["to"] = $"sys.env.{command}.1"});

            foreach (Component item in App.audios)
            {
                // A component's own oriConfig.volume counts as 1 when missing. For example, a
                // setting of 0.5 with a base of 0.8 gives 0.4, which is passed to SetVolume as a
                // string.
                var itemBaseVolume = Utils.JSON.Get(item.GetConfig(), "oriConfig.volume")?.ToObject<float>() ?? 1;
                var itemVolume = volume * itemBaseVolume;
                if (command.Equals(item.GetGeType()))
                {
                    item.Invoke("SetVolume", itemVolume.ToString());
                }
            }
        }
    }
}
