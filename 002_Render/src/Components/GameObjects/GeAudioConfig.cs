/*
 * Holds the settings an audio component reads to load and play a clip, built from its JSON config.
 * Every field gets a default first, and a non-null config then overwrites them.
 */
using Newtonsoft.Json.Linq;
using Render.Utils;

namespace Render.Components.GameObjects
{
    public struct GeAudioConfig
    {
        public string url;
        public float volume;
        public float newVolume;
        public int repeat; // 0: no loop; n > 0: replay count; -1: loop
        public bool autoplay;
        public bool isPlaying;
        public JArray stopTypeList;
        public JArray stopList;

        public GeAudioConfig(JObject config)
        {
            url = "";
            volume = 1.0f;
            newVolume = 1.0f;
            repeat = 1;
            autoplay = false;
            isPlaying = false;
            stopTypeList = new JArray();
            stopList = new JArray();

            // A null config keeps every default, including repeat 1 and an empty url.
            if (config == null)
            {
                return;
            }

            url = (string)JSON.Get(config, "url");
            // newVolume changes only when the key is present; the audio component's PatchConfig
            // writes it as the clamped product of the requested and system volumes.
            if (config.ContainsKey("newVolume"))
            {
                newVolume = Float.FromString((string)config.GetValue("newVolume"));
            }
            repeat = Number.FromString((string)config.GetValue("repeat"));
            autoplay = JSON.BoolGet(config, "autoplay");
            isPlaying = JSON.BoolGet(config, "isPlaying");
            stopTypeList = JSON.JArrayGet(config, "stopTypeList");
            stopList = JSON.JArrayGet(config, "stopList");
        }
    }
}
