/*
 * Defines a rotation effect. RotateConfig carries an angle, delay, duration and loop settings
 * parsed from arguments or JSON, and Rotate tweens the component's RectTransform to that z
 * rotation. Config must be set before Start, and completion is reported through OnEffectCompleted.
 */
using System;
using UnityEngine;
using DG.Tweening;
using Newtonsoft.Json.Linq;
using Render.Utils;

namespace Render.Components.Effects
{
    public struct RotateConfig
    {
        public float duration;
        public float delay;
        public int repeat;
        public bool yoyo;
        public float angle;

        public RotateConfig(float angle, float delay, float duration, int repeat, bool yoyo)
        {
            // Yoyo needs two loops per round trip, so repeat 0 with yoyo becomes 2.
            if (yoyo && repeat >= 0)
            {
                repeat = (repeat + 1) * 2;
            }

            this.angle = angle;
            this.delay = delay;
            this.duration = duration;
            this.repeat = repeat;
            this.yoyo = yoyo;
        }

        public RotateConfig(JObject config)
        {
            this.duration = Float.FromString((string)JSON.Get(config, "duration"));
            this.delay = Float.FromString((string)JSON.Get(config, "delay"));
            this.repeat = Number.FromString((string)JSON.Get(config, "repeat"));
            this.yoyo = config.ContainsKey("yoyo") ? JSON.BoolGet(config, "yoyo") : false;

            if (this.yoyo && this.repeat >= 0)
            {
                this.repeat = (this.repeat + 1) * 2;
            }

            // The angle is read from props.angle, in degrees.
            this.angle = Float.FromString((string)JSON.Get(config, "props.angle"));
        }

        public static implicit operator RotateConfig(JObject config)
        {
            return new RotateConfig(config);
        }
    }

    public class Rotate : IEffect
    {
        public RotateConfig config { get; private set; }
        public event Action OnEffectCompleted;

        public void Prepare(Component component) { }

        public Tween Start(Component component)
        {
            LoopType loopType = LoopType.Restart;

            RectTransform rt = component.GetGameObject().GetComponent<RectTransform>();
            // A missing RectTransform means immediate completion and a null return, so callers
            // must allow for a null tween.
            if (rt == null)
            {
                OnEffectCompleted?.Invoke();
                return null;
            }
            // The angle is negated because positive z in Unity turns counter-clockwise; a config
            // angle of 90 targets z = -90, a clockwise quarter turn. The target is absolute, not
            // added to the current rotation.
            Tween tween = rt.DORotate(new Vector3(0, 0, -1 * config.angle), config.duration);
            tween.SetDelay(config.delay);
            if (config.repeat != 0)
            {
                if (config.yoyo)
                {
                    loopType = LoopType.Yoyo;
                }
                // Yoyo loops swing back to the starting rotation on alternate loops.
                tween = tween.SetLoops(config.repeat, loopType);
            }
            tween.OnComplete(() => { OnEffectCompleted?.Invoke(); });

            return tween;
        }

        public void SetConfig(JObject config)
        {
            SetConfig((RotateConfig)config);
        }

        public void SetConfig(RotateConfig config)
        {
            this.config = config;
        }

        public void ClearEvent() { OnEffectCompleted = null; }
    }
}
