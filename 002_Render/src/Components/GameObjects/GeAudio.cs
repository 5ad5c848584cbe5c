using Render.Models;
using Render.Scenes;
using Render.Scenes.Helpers;
using Render.Utils;
using UnityEngine;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Render.Components.GameObjects
{
    public class GeAudio : Component
    {
        protected GeAudioConfig _audioConfig = new GeAudioConfig();
        public AudioSource audioSource;
        private int _playCount = 0;
        // Set while a pause holds the sound, and while a RepeatPlay loop polls, so each is counted once.
        private bool _paused = false;
        private bool _repeating = false;

        public GeAudio(GeScene scene, JObject config)
        {
            // The element type (for example a channel name) doubles as geType and selects the
            // system volume key in PatchConfig.
            geType = config.GetValue("type")?.ToString() ?? "audio";
            _config = config ?? new JObject();
            _scene = scene;

            /* 
             * ! Remove previous audio gameObject if it exists
             * REASON: Audio source from old scene need to be removed, 
             * unlike image source -> different ABs. 
            */
            string cid = (string)config["_cid"];
            RemoveFromApp(cid);

            // Registered before Init, so its own Render sees this instance in the list.
            App.audios.Add(this);

            Init();
        }

        /// <summary>
        /// Initial config
        /// </summary>
        /// <param name="config"></param>
        public override void SetConfig(JObject config, bool union = false)
        {
            // Rebuilt wholly from the given config. Callers pass the merged _config.
            _audioConfig = new GeAudioConfig(config);
        }

        // PatchConfig - Override
        public override void PatchConfig(JObject newConfig)
        {
            if (newConfig.ContainsKey("volume"))
            {
                // The effective volume is the script volume times the system volume for this type,
                // clamped to 0..1. For example, 0.8 × 0.5 gives 0.4, and 2 × 1 is clamped to 1.
                string type = (string)_config.GetValue("type");
                float argVolume = Float.FromString((string)newConfig.GetValue("volume"));
                float sysVolume = Float.FromString((string)Db.Get($"sys.env.{type}.1", false));
                float newVolume = argVolume * sysVolume;
                if (newVolume < 0)
                {
                    newVolume = 0;
                } else if (newVolume > 1)
                {
                    newVolume = 1;
                }
                // Stored as "newVolume", while "volume" is merged unchanged, and Play uses
                // newVolume.
                newConfig["newVolume"] = newVolume;
            }
            JSON.Merge(_config, newConfig);
            SetConfig(_config);
        }

        /// <summary>
        /// Render element, return void. 
        /// 
        /// <param name="parameters"> <para> Component's configuration.  </para> 
        /// @param_detail: _cid, position, texture, source, states, amounutFactor
        /// </param>
        /// <param name="options"> Component's configuration. </param>
        public override void Render(JObject parameters, JObject options)
        {
            if (container == null)
            {
                container = new GameObject($"GeAudio:{geType}-{GetId()}");
                audioSource = container.AddComponent<AudioSource>();
            }

            // Merges the render parameters into _config first, so the URL and repeat values below
            // come from the merged config.
            PatchConfig(parameters);
            // Snapshots the parameters as they are, before this key is added, so the copy does not
            // contain itself.
            parameters["oriConfig"] = parameters.DeepClone();

            string url = _audioConfig.url;

            Request.LoadAudioCallback(
                url,
                (AudioClip clip) => {
                    audioSource.clip = clip;

                    // Playback starts only after the clip loads. Play returns early while clip is
                    // null.
                    if (_audioConfig.autoplay || _audioConfig.isPlaying)
                    {
                        Play();
                    }
                }
            );
        }

        /// <summary>
        /// Invoker 
        /// </summary>
        /// <param name="funcName"></param>
        /// <param name="args"></param>
        public override void Invoke(string funcName, params string[] args)
        {
            switch (funcName)
            {
                case "play":
                {
                    Play();
                    break;
                }
                case "pause":
                {
                    Pause();
                    break;
                }
                case "resume":
                {
                    Resume();
                    break;
                }
                case "stop":
                {
                    Stop();
                    break;
                }
                case "SetVolume":
                {
                    // Sets the AudioSource volume directly, bypassing the system volume scaling
                    // and the 0..1 clamp done in PatchConfig.
                    SetVolume(Float.FromString(args[0]));
                    break;
                }
            }
        }

        // Remove config cid, from App.audios
        private void RemoveFromApp(string cid)
        {
            // Matches by id among all registered audios. The match may be this instance itself.
            Component audio = App.audios.Find(com => com.GetId().Equals(cid));
            if (audio != null)
            {
                audio.Destroy();
                App.audios.Remove(audio);
            }
        }

        /// <summary>
        /// SetVolume
        /// </summary>
        /// <param name="volume"></param>
        private void SetVolume(float volume)
        {
            if (!audioSource) return;
            audioSource.volume = volume;
        }
        /// <summary>
        /// Reset count
        /// </summary>
        private void Reset()
        {
            _playCount = 0;
        }

        /// <summary>
        /// Play audio
        /// </summary>
        private void Play()
        {
            // The replay count restarts on every Play, so calling play again begins a fresh run of
            // repeats.
            Reset();
            if (!audioSource || audioSource.clip == null) return;
            _paused = false;

            int repeat = _audioConfig.repeat;
            float newVolume = _audioConfig.newVolume;
            // Other sounds are stopped before this one starts, so a stop list that names this
            // sound's own element does not cut it off.
            StopTypeList();
            StopList();
            audioSource.volume = newVolume;
            // -1 uses the AudioSource's built-in looping. A positive value is replayed manually by
            // polling.
            audioSource.loop = (repeat == -1);
            audioSource.Play();
            if (repeat > 0 && !_repeating)
            {
                // Not awaited. Play returns at once while the polling continues in the background;
                // a loop already polling counts the passes of this play too.
                RepeatPlay();
            }
        }

        /// <summary>
        /// Replays
        /// </summary>
        private async Task RepeatPlay()
        {
            if (!audioSource) return;

            int repeat = _audioConfig.repeat;
            _repeating = true;
            // Polls every 100 ms until the clip ends or is stopped; a pause keeps it polling.
            while (audioSource.isPlaying || _paused)
            {
                await Task.Delay(100);
            }
            _repeating = false;
            _playCount++;
            // _playCount counts finished passes, so a repeat of 3 plays 3 times in total.
            if (repeat > 0 && _playCount < repeat)
            {
                audioSource.loop = false;
                audioSource.Play();
                RepeatPlay();
            }
        }

        /// <summary>
        /// Pause
        /// </summary>
        private void Pause()
        {
            if (!audioSource) return;
            _paused = audioSource.isPlaying;
            audioSource.Pause();
        }

        /// <summary>
        /// Resume
        /// </summary>
        private void Resume()
        {
            if (!audioSource) return;
            _paused = false;
            audioSource.Play();
        }

        private void Stop()
        {
            if (!audioSource) return;
            // Pushing the count to repeat makes any pending RepeatPlay stop instead of replaying.
            _playCount = _audioConfig.repeat;
            _paused = false;
            audioSource.Stop();
            // An audio element belonging to a scene that is no longer current is removed from
            // App.audios when stopped.
            if (!App.currentSceneUuid.Equals(_scene.GetId())) // ! Essential (different from image sources)
            {
                RemoveFromApp(GetId());
            }
        }

        /// <summary>
        /// Stop types
        /// </summary>
        private void StopTypeList()
        {
            JArray stopTypeList = _audioConfig.stopTypeList;
            GeSceneHelper.RunAudioJob(_scene, new JObject 
            {
                ["job"] = new JObject
                {
                    ["type"] = "audio",
                    ["action"] = "stopTypeList",
                    ["payload"] = new JObject
                    {
                        ["stopTypeList"] = stopTypeList
                    }
                }
            });
        }

        /// <summary>
        /// Stop lists
        /// </summary>
        private void StopList()
        {
            JArray stopList = _audioConfig.stopList;
            GeSceneHelper.RunAudioJob(_scene, new JObject
            {
                ["job"] = new JObject
                {
                    ["type"] = "audio",
                    ["action"] = "stopList",
                    ["payload"] = new JObject
                    {
                        ["stopList"] = stopList
                    }
                }
            });
        }

        /// <summary>
        /// Destroy GameObject Component 
        /// </summary>
        protected override void OnDestroyed()
        {
            // A paused sound no longer holds a RepeatPlay loop once destroyed.
            _paused = false;
            if (container == null) return;

            GameObject.Destroy(container);
        }
    }
}
