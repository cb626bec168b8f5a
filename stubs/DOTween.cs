// A small replacement of DOTween written for this project: only the members its scripts call, tweening linearly.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum LogBehaviour { ErrorsOnly }

    public enum LoopType { Yoyo }

    public enum RotateMode { Fast }

    public static class DOTween
    {
        /// <summary>
        /// This stub ignores all three settings and does nothing, whereas DOTween.Init sets up
        /// DOTween's global options such as recycling, safe mode and log behaviour.
        /// </summary>
        public static void Init(bool recycleAllByDefault, bool useSafeMode, LogBehaviour logBehaviour)
        {
        }

        public static Tweener To(Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration)
        {
            return new Tweener(getter, setter, endValue, duration);
        }

        public static Sequence Sequence()
        {
            return new Sequence();
        }

        // The host calls this once a frame.
        public static void ManualUpdate(float deltaTime, float unscaledDeltaTime)
        {
            // Every playing tween is advanced here, while DOTween's ManualUpdate advances only
            // tweens whose update type is Manual.
            foreach (Tween tween in Tween.playing.ToArray())
            {
                tween.elapsed += deltaTime;
                tween.Goto(tween.elapsed);
                if (tween.elapsed >= tween.FullDuration())
                {
                    Tween.playing.Remove(tween);
                }
            }
        }
    }

    // The Transform shortcuts; the one-axis ones write only their own axis.
    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.To(() => target.position, v => target.position = v, endValue, duration);
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.position, v => target.position.x = v.x, new Vector3(endValue, 0f, 0f), duration);
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.position, v => target.position.y = v.y, new Vector3(0f, endValue, 0f), duration);
        }

        /// <summary>
        /// The mode is ignored and each Euler angle is tweened straight to its end value, whereas
        /// RotateMode.Fast in DOTween takes the shortest rotation.
        /// </summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode)
        {
            return DOTween.To(() => target.eulerAngles, v => target.eulerAngles = v, endValue, duration);
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.localScale, v => target.localScale.y = v.y, new Vector3(0f, endValue, 0f), duration);
        }
    }

    public abstract class Tween
    {
        internal static readonly List<Tween> playing = new List<Tween>();
        internal float duration;
        internal float elapsed;
        internal bool started;
        int loops = 1;
        LoopType loopType;

        internal Tween()
        {
            playing.Add(this);
        }

        public Tween SetLoops(int loops, LoopType loopType)
        {
            this.loops = loops;
            this.loopType = loopType;
            return this;
        }

        internal float FullDuration()
        {
            return loops < 0 ? float.PositiveInfinity : loops * duration;
        }

        // Puts the tween at a time of its whole timeline, loops included.
        internal void Goto(float time)
        {
            if (!started)
            {
                started = true;
                Begin();
            }
            time = Math.Min(time, FullDuration());
            int cycle = time >= FullDuration() ? loops - 1 : (int)(time / duration);
            float progress = duration > 0f ? (time - cycle * duration) / duration : 1f;
            if (loopType == LoopType.Yoyo && cycle % 2 == 1)
            {
                progress = 1f - progress;
            }
            Apply(progress);
        }

        protected virtual void Begin()
        {
        }

        protected abstract void Apply(float progress);
    }

    public class Tweener : Tween
    {
        readonly Func<Vector3> getter;
        readonly Action<Vector3> setter;
        Vector3 startValue;
        Vector3 endValue;
        bool relative;

        internal Tweener(Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration)
        {
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
        }

        public Tweener SetRelative()
        {
            relative = true;
            return this;
        }

        protected override void Begin()
        {
            startValue = getter();
            if (relative)
            {
                endValue += startValue;
            }
        }

        protected override void Apply(float progress)
        {
            // Progress is applied linearly, whereas DOTween eases tweens with OutQuad unless
            // another ease is set.
            setter(startValue + (endValue - startValue) * progress);
        }
    }

    public class Sequence : Tween
    {
        readonly List<(float at, Tween tween)> steps = new();
        float lastAt;

        public Sequence Append(Tween tween)
        {
            return Insert(duration, tween);
        }

        public Sequence Join(Tween tween)
        {
            return Insert(lastAt, tween);
        }

        public Sequence Insert(float atPosition, Tween tween)
        {
            playing.Remove(tween);
            steps.Add((atPosition, tween));
            lastAt = atPosition;
            duration = Math.Max(duration, atPosition + tween.FullDuration());
            return this;
        }

        public float Duration()
        {
            return duration;
        }

        // A step starts when the sequence first reaches it, and from then on follows the sequence's time.
        protected override void Apply(float progress)
        {
            float time = progress * duration;
            foreach ((float at, Tween tween) in steps)
            {
                if (time >= at || tween.started)
                {
                    tween.Goto(Math.Max(time - at, 0f));
                }
            }
        }
    }
}
