// Stand-in for DOTween's tweens (DG.Tweening): Tween, Tweener and Sequence run over frames to their end values.
using System;
using System.Collections.Generic;
using DG.Tweening.Core.Easing;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        Linear,
        InQuad,
        OutQuad,
        InOutQuad,
        OutSine,
        OutQuint,
        OutExpo,
        InElastic,
        OutElastic,
        OutBack,
        InOutBack,
    }

    public enum LoopType
    {
        Restart,
        Yoyo,
    }

    public enum RotateMode
    {
        Fast,
        LocalAxisAdd,
    }

    public abstract class Tween
    {
        // The component a shortcut tweens (DOKill and DORestart find tweens by it); null for sequences.
        internal object target;
        internal float delay;
        // One loop; for a sequence, the length of its timeline.
        internal float duration;
        // -1 loops for ever.
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal Ease ease;
        internal bool autoKill = true;
        internal bool playing = true;
        internal bool killed;
        // Driven by the sequence it was added to, not by DOTween's update.
        internal bool inSequence;
        internal TweenCallback onStart;
        internal TweenCallback onComplete;

        internal float elapsed;
        bool started;
        bool completed;
        int loopsDone;

        internal Tween(Ease ease) { this.ease = ease; }

        // Delay plus every loop; a loop for ever counts once inside a sequence.
        internal float FullLength => delay + duration * Math.Max(loops, 1);

        internal bool TargetDestroyed => target is UnityEngine.Object o && o == null;

        // Captures the start values, the first time the tween gets past its delay.
        protected abstract void Begin();

        // Shows the tween at an eased position: 0 is the start, 1 the end of a loop.
        protected abstract void Render(float position);

        // Puts everything back as it was at the start of a loop.
        protected virtual void RewindContent() => Render(0);

        // Moves the tween to a time counted from its creation (delay included): starts, loops and completes on the way.
        internal void GoTo(float time)
        {
            if (killed || completed || TargetDestroyed) return;
            elapsed = time;
            if (time < delay) return;
            if (!started)
            {
                started = true;
                Begin();
                onStart?.Invoke();
            }

            float t = time - delay;
            bool forEver = loops < 0;
            int count = Math.Max(loops, 1);
            int loop = duration > 0 ? (int)(t / duration) : count;
            bool done = !forEver && loop >= count;
            if (done) loop = count - 1;

            while (loopsDone < loop)
            {
                Render(Eased(LoopEndPosition(loopsDone)));
                loopsDone++;
                if (loopType == LoopType.Restart) RewindContent();
            }

            float position = done || duration <= 0 ? 1 : (t - loop * duration) / duration;
            if (loopType == LoopType.Yoyo && loop % 2 == 1) position = 1 - position;
            Render(Eased(position));

            if (done)
            {
                completed = true;
                onComplete?.Invoke();
                if (autoKill && !inSequence) killed = true;
            }
        }

        float LoopEndPosition(int loop) => loopType == LoopType.Yoyo && loop % 2 == 1 ? 0 : 1;

        float Eased(float position) => EaseManager.Evaluate(ease, position);

        // Back to the start of the first loop, delay included; the captured start values are kept.
        internal void Rewind()
        {
            if (started) RewindContent();
            elapsed = 0;
            loopsDone = 0;
            completed = false;
        }

        internal void Complete()
        {
            if (!completed && loops >= 0) GoTo(FullLength);
        }
    }

    // A tween of one value from where it is at the start to an end value.
    public class Tweener : Tween
    {
        readonly Func<Action<float>> m_begin;
        Action<float> m_apply;

        // begin captures the start values and returns what applies an eased position (0..1, beyond for overshooting eases).
        internal Tweener(object target, float duration, Func<Action<float>> begin) : base(Ease.OutQuad)
        {
            this.target = target;
            this.duration = duration;
            m_begin = begin;
            DOTween.Add(this);
        }

        protected override void Begin() => m_apply = m_begin();

        protected override void Render(float position) => m_apply(position);
    }

    // Tweens, callbacks and intervals placed on a timeline and played as one tween.
    public sealed class Sequence : Tween
    {
        class Item
        {
            public float at;
            public Tween tween;
            public TweenCallback callback;
            public bool fired;
        }

        readonly List<Item> m_items = new List<Item>();
        // Where the tween appended or joined last starts, for Join.
        internal float lastStart;

        internal Sequence() : base(Ease.Linear)
        {
            DOTween.Add(this);
        }

        internal void Insert(float at, Tween tween)
        {
            tween.inSequence = true;
            m_items.Add(new Item { at = at, tween = tween });
            lastStart = at;
            duration = Math.Max(duration, at + tween.FullLength);
        }

        internal void InsertCallback(float at, TweenCallback callback) => m_items.Add(new Item { at = at, callback = callback });

        // Moves everything later by interval, leaving an empty stretch at the start.
        internal void Shift(float interval)
        {
            foreach (Item item in m_items) item.at += interval;
            lastStart += interval;
            duration += interval;
        }

        protected override void Begin()
        {
        }

        // Plays the timeline up to the position: tweens that have begun are moved, callbacks passed are fired once.
        protected override void Render(float position)
        {
            float time = position * duration;
            foreach (Item item in m_items)
            {
                if (time < item.at) continue;
                if (item.tween != null) item.tween.GoTo(time - item.at);
                else if (!item.fired)
                {
                    item.fired = true;
                    item.callback?.Invoke();
                }
            }
        }

        protected override void RewindContent()
        {
            for (int i = m_items.Count - 1; i >= 0; i--)
            {
                m_items[i].tween?.Rewind();
                m_items[i].fired = false;
            }
        }
    }
}
