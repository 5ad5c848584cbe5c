/*
 * Scales the component's RectTransform by the factors in ScaleConfig, relative to its current
 * scale, with the same delay, loop and completion handling as the other effects.
 */
using System;
using UnityEngine;
using DG.Tweening;
using Newtonsoft.Json.Linq;
using Render.Utils;

namespace Render.Components.Effects
{
    public class Scale : IEffect
    {
        public ScaleConfig config { get; private set; }
        public event Action OnEffectCompleted;

        public void Prepare(Component component) { }

        public Tween Start(Component component)
        {
            LoopType loopType = LoopType.Restart;

            RectTransform rt = component.GetGameObject().GetComponent<RectTransform>();
            // With a missing RectTransform, completion fires at once and null is returned.
            if (rt == null) {
                OnEffectCompleted?.Invoke();
                return null;
            }

            // The factors multiply the scale present at Start: localScale.x 2 with scaleX 1.5
            // targets 3. Z is always set to 1.
            Tween tween = rt.DOScale(new Vector3(rt.localScale.x * config.scaleX, rt.localScale.y * config.scaleY, 1), config.duration);
            tween.SetDelay(config.delay);
            if (config.repeat != 0)
            {
                if (config.yoyo)
                {
                    loopType = LoopType.Yoyo;
                }
                // A repeat of 0 leaves the tween playing once.
                tween = tween.SetLoops(config.repeat, loopType);
            }
            tween.OnComplete(() => { OnEffectCompleted?.Invoke(); });

            return tween;
        }

        public void SetConfig(JObject config)
        {
            SetConfig((ScaleConfig)config);
        }

        public void SetConfig(ScaleConfig config)
        {
            this.config = config;
        }

        public void ClearEvent() { OnEffectCompleted = null; }
    }
}
