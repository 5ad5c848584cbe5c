/*
 * Stores a resolution choice in the database, notifies watchers of the type key, and forwards the
 * arguments to the scene model's Screen handler.
 */
using Newtonsoft.Json.Linq;
using Render.Models;
using Render.Utils;
using UnityEngine;

namespace Render.Scenes.Jobs.SysJob.Subjobs
{
    public class GeSysResolutionSubjob : GeSysSubjob
    {
        public override void Execute(GeScene scene)
        {
            var args = GetArgs(scene, jsonConfig);

            // The defaults are type 1 and a size of 1920 by 1080.
            var type = args.ContainsKey("type") ? Utils.JSON.IntGet(args, "type") : 1;
            var width = args.ContainsKey("width") ? Utils.JSON.IntGet(args, "width") : 1920;
            var height = args.ContainsKey("height") ? Utils.JSON.IntGet(args, "height") : 1080;

            // 1 自定义，2 跟随原生
            Db.Set("sys.env.resolutionType.1", type);
            // Width and height are written only for type 1, so for any other type the previously
            // stored size remains.
            if (type == 1)
            {
                Db.Set("sys.env.resolutionWidth.1", width);
                Db.Set("sys.env.resolutionHeight.1", height);
            }

            scene.WatchHandler(new JObject {["to"] = "sys.env.resolutionType.1"});

            // The handler receives a deep copy, so it does not share the args object.
            scene.model.Screen.Invoke(new JObject {["payload"] = args.DeepClone()});
        }
    }
}
