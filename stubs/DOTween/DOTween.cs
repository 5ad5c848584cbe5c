// Working replacement for DOTween (DG.Tweening), with only the members the Render code calls: tweens move their values
// over the Unity stand-in's frame time (ticked by UnityEngine.Host.Tick; Host.Resetting kills them all).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum LoopType { Restart, Yoyo }

    public enum Ease { OutQuad, InQuad }

    public static class DOTween
    {
        public static Sequence Sequence() => Tween.Add(new Sequence());
    }

    // Timeline: the delay (once), then loops of duration; OnComplete after the last loop. A tween with nothing to run
    // (duration 0) still completes after its delay; endless loops of it run one a frame.
    public abstract class Tween
    {
        internal static readonly List<Tween> active = new List<Tween>();
        internal object target;
        internal float delay, duration, elapsed;
        internal int loops = 1, loop;
        internal LoopType loopType;
        internal Ease ease;
        internal TweenCallback onComplete;
        internal bool started, finished;

        static Tween()
        {
            Host.Tick += dt =>
            {
                foreach (Tween t in active.ToArray()) t.Step(dt);
                active.RemoveAll(t => t.finished);
            };
            Host.Resetting += () =>
            {
                foreach (Tween t in active) t.finished = true;
                active.Clear();
            };
        }

        internal static T Add<T>(T t) where T : Tween
        {
            active.Add(t);
            return t;
        }

        internal void Step(float dt)
        {
            if (finished || (elapsed += dt) < delay) return;
            if (!started)
            {
                started = true;
                Startup();
            }
            while (true)
            {
                float t = elapsed - delay - loop * duration;
                if (t < duration)
                {
                    Render(t);
                    return;
                }
                Render(duration);
                if (++loop == loops)
                {
                    finished = true;
                    onComplete?.Invoke();
                    return;
                }
                Rewind();
                if (duration <= 0) return;
            }
        }

        internal virtual void Delay(float d) => delay = d;
        internal virtual void Startup() { }
        internal virtual void Rewind() { }
        internal abstract void Render(float t);
    }

    public class Tweener : Tween
    {
        readonly Func<Action<float>> start;
        Action<float> apply;

        // start reads the start values when the delay is over and returns the setter for an eased progress 0..1.
        internal Tweener(object target, float duration, Func<Action<float>> start)
        {
            this.target = target;
            this.duration = duration;
            this.start = start;
        }

        internal override void Startup() => apply = start();

        internal override void Render(float t)
        {
            float p = duration > 0 ? t / duration : 1;
            if (loopType == LoopType.Yoyo && loop % 2 == 1) p = 1 - p;
            apply(ease == Ease.InQuad ? p * p : p * (2 - p));
        }
    }

    // The delay of a sequence is an interval before its content, so it comes again on every loop.
    public class Sequence : Tween
    {
        readonly List<(float at, Tween tween)> items = new List<(float, Tween)>();
        float pre, last;

        Sequence Insert(float at, Tween t)
        {
            active.Remove(t);
            last = at += t.delay;
            t.delay = 0;
            items.Add((at, t));
            duration = Math.Max(duration, pre + at + t.duration * t.loops);
            return this;
        }

        public Sequence Append(Tween t) => Insert(duration - pre, t);
        public Sequence Join(Tween t) => Insert(last, t);
        public Sequence AppendCallback(TweenCallback callback) => Insert(duration - pre, new Tweener(null, 0, () => p => { }) { onComplete = callback });

        internal override void Delay(float d)
        {
            duration += d - pre;
            pre = d;
        }

        internal override void Render(float t)
        {
            foreach ((float at, Tween tween) in items)
                if (t - pre >= at) tween.Step(t < duration ? t - pre - at - tween.elapsed : float.PositiveInfinity);
        }

        internal override void Rewind()
        {
            foreach ((float at, Tween tween) in items)
            {
                tween.elapsed = 0;
                tween.loop = 0;
                tween.finished = false;
            }
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.Delay(delay);
            return t;
        }

        // 0 plays once, -1 (or less) loops forever.
        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            t.loops = loops < -1 ? -1 : loops == 0 ? 1 : loops;
            t.loopType = loopType;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        // The object DOKill finds the tween by.
        public static T SetTarget<T>(this T t, object target) where T : Tween
        {
            t.target = target;
            return t;
        }

        // Tweens play on their own from the next frame.
        public static T Play<T>(this T t) where T : Tween => t;

        // Jumps to the end and fires OnComplete; nothing for endless or finished tweens.
        public static void Complete(this Tween t)
        {
            if (t.loops >= 0) t.Step(float.PositiveInfinity);
        }
    }

    public static class ShortcutExtensions
    {
        static readonly System.Random random = new System.Random();

        static Tweener Run(object target, float duration, Func<Action<float>> start) => Tween.Add(new Tweener(target, duration, start));

        static float Shortest(float d)
        {
            d %= 360;
            return d > 180 ? d - 360 : d < -180 ? d + 360 : d;
        }

        // Kills the tweens of this target, without OnComplete unless complete is true.
        public static void DOKill(this Component target, bool complete = false)
        {
            foreach (Tween t in Tween.active.ToArray())
            {
                if (t.target != (object)target) continue;
                if (complete) t.Complete();
                t.finished = true;
            }
        }

        public static Tweener DOMoveX(this Transform t, float to, float duration) => Run(t, duration, () =>
        {
            float from = t.position.x;
            return p =>
            {
                Vector3 v = t.position;
                v.x = from + (to - from) * p;
                t.position = v;
            };
        });

        public static Tweener DOLocalMove(this Transform t, Vector3 to, float duration) => Run(t, duration, () =>
        {
            Vector3 from = t.localPosition;
            return p => t.localPosition = Vector3.LerpUnclamped(from, to, p);
        });

        public static Tweener DOAnchorPos(this RectTransform t, Vector2 to, float duration) => Run(t, duration, () =>
        {
            Vector2 from = t.anchoredPosition;
            return p => t.anchoredPosition = Vector3.LerpUnclamped(from, to, p);
        });

        // The shortest way to the end angles, so a full turn does not spin.
        public static Tweener DORotate(this Transform t, Vector3 to, float duration) => Run(t, duration, () =>
        {
            Vector3 from = t.eulerAngles;
            Vector3 by = new Vector3(Shortest(to.x - from.x), Shortest(to.y - from.y), Shortest(to.z - from.z));
            return p => t.rotation = Quaternion.Euler(from + by * p);
        });

        public static Tweener DOScale(this Transform t, Vector3 to, float duration) => Run(t, duration, () =>
        {
            Vector3 from = t.localScale;
            return p => t.localScale = Vector3.LerpUnclamped(from, to, p);
        });

        // A random offset within strength each frame (vibrato, randomness and snapping are not modelled), back home at the end.
        public static Tweener DOShakePosition(this Transform t, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool snapping = false, bool fadeOut = true) => Run(t, duration, () =>
        {
            Vector3 from = t.localPosition;
            return p =>
            {
                float k = p > 0 && p < 1 ? (fadeOut ? 1 - p : 1) : 0;
                Vector3 r = new Vector3((float)random.NextDouble() * 2 - 1, (float)random.NextDouble() * 2 - 1, (float)random.NextDouble() * 2 - 1);
                t.localPosition = from + Vector3.Scale(strength, r) * k;
            };
        });

        public static Tweener DOFade(this CanvasGroup g, float to, float duration) => Run(g, duration, () =>
        {
            float from = g.alpha;
            return p => g.alpha = from + (to - from) * p;
        });

        public static Tweener DOFade(this Graphic g, float to, float duration) => Run(g, duration, () =>
        {
            float from = g.color.a;
            return p =>
            {
                Color c = g.color;
                c.a = from + (to - from) * p;
                g.color = c;
            };
        });

        public static Tweener DOColor(this Graphic g, Color to, float duration) => Run(g, duration, () =>
        {
            Color from = g.color;
            return p => g.color = Color.Lerp(from, to, p);
        });

        // Types the text in from its start (rich-text tags are not treated apart).
        public static Tweener DOText(this Text text, string to, float duration, bool richTextEnabled = true) =>
            Run(text, duration, () => p => text.text = to.Substring(0, (int)(to.Length * p)));
    }
}
