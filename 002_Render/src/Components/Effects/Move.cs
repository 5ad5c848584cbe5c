/*
 * Defines a relative move effect. MoveConfig holds an x/y offset, delay, duration and loop
 * settings, and Move tweens the component's RectTransform anchoredPosition by that offset from
 * where it sits when Start runs. SetConfig must be called before Start, and OnEffectCompleted
 * reports the end of the tween.
 */
using System;
using UnityEngine;
using DG.Tweening;
using Newtonsoft.Json.Linq;
using Render.Utils;

namespace Render.Components.Effects
{
    public struct MoveConfig
    {
        public float duration;
        public float delay;
        public int repeat;
        public bool yoyo;
        public float x, y;

        public MoveConfig(float x, float y, float delay, float duration, int repeat, bool yoyo)
        {
            // Adding one and then doubling turns yoyo repeat 2 into 6 loops; a negative repeat is
            // left as it is.
            if (yoyo && repeat >= 0)
            {
                repeat = (repeat + 1) * 2;
            }

            this.x = x;
            this.y = y;
            this.delay = delay;
            this.duration = duration;
            this.repeat = repeat;
            this.yoyo = yoyo;
        }

        public MoveConfig(JObject config)
        {
            this.duration = Float.FromString((string)JSON.Get(config, "duration"));
            this.delay = Float.FromString((string)JSON.Get(config, "delay"));
            // Unlike FadeInConfig, repeat has no default when the key is missing; it takes
            // whatever Number.FromString returns.
            this.repeat = Number.FromString((string)JSON.Get(config, "repeat"));
            this.yoyo = config.ContainsKey("yoyo") ? JSON.BoolGet(config, "yoyo") : false;

            if (this.yoyo && this.repeat >= 0)
            {
                this.repeat = (this.repeat + 1) * 2;
            }

            // Offsets live under props; e.g. props.x = 50 shifts right by 50.
            this.x = Float.FromString((string)JSON.Get(config, "props.x"));
            this.y = Float.FromString((string)JSON.Get(config, "props.y"));
        }

        public static implicit operator MoveConfig(JObject config)
        {
            return new MoveConfig(config);
        }
    }

    public class Move : IEffect
    {
        public MoveConfig config { get; private set; }
        public event Action OnEffectCompleted;

        public void Prepare(Component component) { }

        public Tween Start(Component component)
        {
            LoopType loopType = LoopType.Restart;

            RectTransform rt = component.GetGameObject().GetComponent<RectTransform>();
            // Without a RectTransform the effect counts as finished at once: completion fires
            // synchronously and the caller gets a null tween.
            if (rt == null)
            {
                OnEffectCompleted?.Invoke();
                return null;
            }

            // The position is captured when Start runs, not when the config is set; e.g. at (10,
            // 20) with offset (5, -5) the target is (15, 15).
            float curX = rt.anchoredPosition.x;
            float curY = rt.anchoredPosition.y;
            // The target is relative: the offset is added to the current anchoredPosition, which is
            // what is tweened.
            Tween tween = rt.DOAnchorPos(new Vector2(config.x + curX, config.y + curY), config.duration);
            tween.SetDelay(config.delay);
            if (config.repeat != 0)
            {
                if (config.yoyo)
                {
                    loopType = LoopType.Yoyo;
                }
                tween = tween.SetLoops(config.repeat, loopType);
            }
            tween.OnComplete(() => { OnEffectCompleted?.Invoke(); });

            return tween;
        }

        public void SetConfig(JObject config)
        {
            SetConfig((MoveConfig)config);
        }

        public void SetConfig(MoveConfig config)
        {
            this.config = config;
        }

        public void ClearEvent() { OnEffectCompleted = null; }
    }
}
