/*
 * Saves a snapshot of the audio that is currently playing under a key resolved from the scene.
 * Each playing component's oriConfig is collected into a "sounds" array and written with Db.Save,
 * and then the "sys" store is persisted through LocalDb.
 */
using Newtonsoft.Json.Linq;
using Render.Components.GameObjects;
using Render.Database;
using Render.Models;
using Render.Utils;
using UnityEngine;

namespace Render.Scenes.Jobs.SysJob.Subjobs
{
    public class GeSysSaveSubjob : GeSysSubjob
    {
        public override void Execute(GeScene scene)
        {
            var key = GetKey(scene, jsonConfig);
            SaveCb(scene, key);
        }

        private void SaveCb(GeScene scene, string key)
        {
            var sounds = new JArray();
            // The foreach casts every entry in App.audios to GeAudio, so any other component type
            // would throw here. Components without an oriConfig are skipped.
            foreach (GeAudio item in App.audios)
            {
                if (item.audioSource.isPlaying)
                {
                    var soundConfig = JSON.JObjectGet(item.GetConfig(), "oriConfig");
                    if (soundConfig != null)
                    {
                        sounds.Add(soundConfig);
                    }
                }
            }

            Db.Save(key, new JObject {["sounds"] = sounds});
            LocalDb.Singleton.Save("sys");
        }
    }
}
