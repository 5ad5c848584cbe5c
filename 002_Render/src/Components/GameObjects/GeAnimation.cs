/*
 * Plays a frame-by-frame sprite animation on a UI Image. Construction runs the base Init, which
 * builds the element config and calls Render. Render creates the GameObject once and requests the
 * spritesheet; its load callback shows frame 0 and sizes and positions the rect. Render then reads
 * the timing block and, after the delay, turns playback on if autoplay is set. Update must then be
 * called repeatedly from outside to step through frames, sharing _frameIndex, _deltaTime and
 * isPlaying with Render.
 */
using UnityEngine;
using UnityEngine.UI;
using Render.Utils;
using Render.Scenes;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Render.Components.GameObjects
{
    public class GeAnimation : Component
    {
        private List<Sprite> sprites;
        private int _frameIndex = 0; // start from first image
        private int _animationFrames;
        private float _deltaTime;
        /// <summary>
        /// Stays false until the post-delay continuation in Render sets it; while it is false,
        /// Update neither advances nor assigns frames and only logs a warning.
        /// </summary>
        private bool isPlaying = false;
        private Image image;
        private int delay = 0;
        /// <summary>
        /// -1 loops forever, n &gt; 0 adds n extra passes after the first, and 0 holds the last
        /// frame after one pass.
        /// </summary>
        private int repeat = -1;
        private int _repeatCount = 0;
        /// <summary>
        /// Milliseconds per frame, which Render converts into secondsPerFrame.
        /// </summary>
        private int interval = 100;
        private bool autoplay = true;
        /// <summary>
        /// Overwritten by Render before use, as interval divided by 1000.
        /// </summary>
        private float secondsPerFrame = 10;

        public GeAnimation(GeScene scene, JObject config)
        {
            geType = "animation";
            _config = config ?? new JObject();
            _scene = scene;
            Init();
        }

        public override void SetConfig(JObject config, bool union = false)
        {
            if (union)
            {
                JSON.Merge(_config, config);
            }
            elementConfig = new GeElementConfig(_config);
        }

        /// <summary>
        /// Render element, return void. 
        /// 
        /// <param name="parameters"> <para> Component's configuration.  </para> 
        /// @param_detail: _cid, position, texture, source, states, amounutFactor, isPlaying
        /// </param>
        /// <param name="options"> Component's configuration. </param>
        public override void Render(JObject parameters, JObject options)
        {
            // Only the first Render builds the GameObject, CanvasGroup and Image, so a later call
            // reuses them and just reapplies the config.
            if (container == null)
            {
                container = new GameObject("GeAnimation:" + GetId());
                container.AddComponent<CanvasRenderer>();
                container.AddComponent<CanvasGroup>();
                image = container.AddComponent<Image>();
            }

            JObject textureConfig = (JObject)_config.GetValue("config");
            // Defaults to an empty object so each ContainsKey check below falls back to the
            // field's current value.
            JObject animation = (JObject)_config.GetValue("animation") ?? new JObject();
            JObject style = (JObject)_config.GetValue("style");

            // CanvasGroup settings
            CanvasGroup canvasGroup = container.GetComponent<CanvasGroup>();
            // Bind events before setting canvasGroup.blocksRaycasts - In Bind(), event binders might set canvasGroup.blocksRaycasts to true!
            // Settings on RectTransform
            RectTransform rectTransform = image.GetComponent<RectTransform>();

            Request.LoadAnimationSpritesheetCallback(
                elementConfig.textureSource,
                textureConfig,
                (List<Sprite> list) =>
                {
                    // Size and position are applied only here, after the frames arrive; a width or
                    // height of 0 in config is replaced by the first frame's pixel size.
                    _animationFrames = list.Count;
                    this.sprites = list;
                    SetImage(image, list[0]);

                    if (elementConfig.width <= 0f && image.sprite != null)
                    {
                        elementConfig.width = image.sprite.rect.width;
                    }
                    if (elementConfig.height <= 0f && image.sprite != null)
                    {
                        elementConfig.height = image.sprite.rect.height;
                    }
                    rectTransform.sizeDelta = new Vector2(elementConfig.width, elementConfig.height);
                    rectTransform.anchoredPosition = CalcAnchoredPosition(elementConfig.x, elementConfig.y);
                }
            );
            canvasGroup.blocksRaycasts = hasClickEvent;
            canvasGroup.alpha = elementConfig.alpha;
            rectTransform.rotation = Quaternion.identity; // Reset rotation quaternion
            // The config angle turns the opposite way to Unity's z rotation: angle 90 rotates by
            // 270 degrees.
            rectTransform.Rotate(new Vector3(0f, 0f, 360f - elementConfig.angle));
            rectTransform.pivot = GetPivotFromAnchorConfig();

            container.SetActive(elementConfig.visible);

            /**
             * Animation head data
             * 
             * "animation": {
             *    "delay": 0,
             *    "repeat": -1,
             *    "interval": 17,
             *    "autoplay": true
             * }
             */
            delay = animation.ContainsKey("delay") ? JSON.IntGet(animation, "delay") : delay;
            repeat = animation.ContainsKey("repeat") ? JSON.IntGet(animation, "repeat") : repeat;
            interval = animation.ContainsKey("interval") ? JSON.IntGet(animation, "interval") : interval;
            autoplay = animation.ContainsKey("autoplay") ? JSON.BoolGet(animation, "autoplay") : autoplay;
            // A zero interval would make 1000f / interval infinite and secondsPerFrame 0,
            // advancing a frame on every Update call.
            if (interval == 0)
            {
                interval = 100; // ! Animation stopping issue
            }
            // Equals interval / 1000; for interval 17 this is 0.017 seconds per frame.
            secondsPerFrame = 1f / (1000f / interval);

            // The flag is set from a continuation after delay milliseconds, not inside Render, so
            // Render returns without waiting.
            Task.Delay(delay).ContinueWith(t => {
                // Prevent autoplay from stopping explicitly
                if (autoplay)
                {
                    isPlaying = true;
                }
            });
        }
        
        public void Update()
        {
            // Time keeps accumulating while playback is off, so once isPlaying turns on, frames
            // advance one per call until the backlog drops below secondsPerFrame.
            _deltaTime += Time.deltaTime;
            // Auto animate
            if (image.sprite != null && isPlaying)
            {
                // At most one frame advances per call, whatever the elapsed time.
                if (_deltaTime >= secondsPerFrame)
                {
                    _deltaTime -= secondsPerFrame;
                    _frameIndex++;

                    if (_frameIndex >= _animationFrames)
                    {
                        // With repeat 2, the first two ends raise _repeatCount to 1 and then 2 and
                        // restart; the third end fails 2 > 2 and holds the last frame, so three
                        // passes play in all.
                        if (repeat == -1)
                        {
                            // Loop
                            _frameIndex = 0;
                        } else if (repeat > 0 && repeat > _repeatCount)
                        {
                            // Repeat for few time
                            _repeatCount++;
                            _frameIndex = 0;
                        } else
                        {
                            _frameIndex = _animationFrames - 1;
                        }
                    }
                }
                // The current frame is assigned on every playing call, not only when the index
                // changes.
                image.sprite = sprites[_frameIndex];
            } else
            {
                Debug.LogWarning("Animation doesn't exist: ");
            }
        }

        /**
         * Destroy GameObject Component
         */
        protected override void OnDestroyed()
        {
            // There is nothing to remove if Render never created the container.
            if (container == null) return;
            
            GameObject.Destroy(container);
        }
    }
}
