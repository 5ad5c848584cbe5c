/*
 * Defines a fade effect. FadeInConfig holds target alpha, delay, duration and loop settings, built
 * from numbers or from a JSON object, and FadeIn turns it into a DOTween fade on the component's
 * CanvasGroup. SetConfig has to run before Start, since Start reads config. OnEffectCompleted
 * fires when the tween completes, and ClearEvent drops its subscribers between pooled uses.
 */
using System;
using UnityEngine;
using DG.Tweening;
using Newtonsoft.Json.Linq;
using Render.Utils;

namespace Render.Components.Effects
{
    public struct FadeInConfig
    {
        public float duration;
        public float delay;
        public float alpha;
        public int repeat;
        public bool yoyo;
        public FadeInConfig(float alpha, float delay, float duration, int repeat, bool yoyo)
        {
            // A yoyo round trip takes two loops, so the count gets one added and is then doubled:
            // repeat 1 becomes 4. Negative counts, which DOTween treats as infinite, are kept.
            if (yoyo && repeat >= 0)
            {
                repeat = (repeat + 1) * 2;
            }

            this.alpha = alpha;
            this.delay = delay;
            this.duration = duration;
            this.repeat = repeat;
            this.yoyo = yoyo;
        }
        /// <summary>
        /// With no loops set, repeat 0 makes Start skip SetLoops.
        /// </summary>
        public FadeInConfig(float alpha, float delay, float duration)
        {
            this.alpha = alpha;
            this.delay = delay;
            this.duration = duration;
            this.repeat = 0;
            this.yoyo = false;
        }

        public FadeInConfig(JObject config)
        {
            this.duration = Float.FromString((string)JSON.Get(config, "duration"));
            this.delay = Float.FromString((string)JSON.Get(config, "delay"));
            // The target alpha comes from the nested props object.
            this.alpha = Float.FromString((string)JSON.Get(config, "props.alpha"));
            // A missing repeat defaults to 1, which is a single play.
            this.repeat = config.ContainsKey("repeat") ? Number.FromString((string)JSON.Get(config, "repeat")) : 1;
            this.yoyo = config.ContainsKey("yoyo") ? JSON.BoolGet(config, "yoyo") : false;

            if (this.yoyo && this.repeat >= 0)
            {
                this.repeat = (this.repeat + 1) * 2;
            }
        }

        public static implicit operator FadeInConfig(JObject config)
        {
            return new FadeInConfig(config);
        }

        public override string ToString()
        {
            return $"{nameof(alpha)}:{alpha}," +
                $"{nameof(delay)}:{delay}," +
                $"{nameof(duration)}:{duration}," +
                $"{nameof(repeat)}:{repeat}," +
                $"{nameof(yoyo)}:{yoyo}";
        }
    }


    public class FadeIn : IEffect
    {
        public FadeInConfig config { get; private set; }
        public event Action OnEffectCompleted;

        public void Prepare(Component component) { }

        public Tween Start(Component component)
        {
            CanvasGroup canvasGroup = component.GetGameObject().GetComponent<CanvasGroup>();

            LoopType loopType = LoopType.Restart;
            Tween tween = canvasGroup
                .DOFade(config.alpha, config.duration)
                .SetDelay(config.delay);
            // Loops are set only for a non-zero repeat; yoyo switches the loop type so alternate
            // loops play backwards.
            if (config.repeat != 0)
            {
                if (config.yoyo)
                {
                    loopType = LoopType.Yoyo;
                }
                tween = tween.SetLoops(config.repeat, loopType);
            }
            // Completion is reported only through the event, so with infinite loops it never
            // fires.
            tween.OnComplete(() => { OnEffectCompleted?.Invoke(); });

            return tween;
        }

        public void SetConfig(JObject config)
        {
            // The cast goes through the implicit operator, which parses the JSON.
            SetConfig((FadeInConfig)config);
        }

        public void SetConfig(FadeInConfig config)
        {
            this.config = config;
        }

        public void ClearEvent() { OnEffectCompleted = null; }
    }
}
