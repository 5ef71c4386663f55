// Stand-in for DOTween's extension methods: tween settings, tween control, and the Transform and UI shortcuts the game uses.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            t.loops = loops;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops;
            t.loopType = loopType;
            return t;
        }

        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween
        {
            t.autoKill = autoKillOnCompletion;
            return t;
        }

        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onStart = action;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static Sequence Append(this Sequence s, Tween t)
        {
            s.Insert(s.duration, t);
            return s;
        }

        // Starts with the tween appended or joined last.
        public static Sequence Join(this Sequence s, Tween t)
        {
            s.Insert(s.lastStart, t);
            return s;
        }

        public static Sequence AppendCallback(this Sequence s, TweenCallback callback)
        {
            s.InsertCallback(s.duration, callback);
            return s;
        }

        public static Sequence AppendInterval(this Sequence s, float interval)
        {
            s.duration += interval;
            return s;
        }

        public static Sequence PrependInterval(this Sequence s, float interval)
        {
            s.Shift(interval);
            return s;
        }
    }

    public static class TweenExtensions
    {
        // With complete, the tween first jumps to its end (a tween that loops for ever stays where it is).
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t.killed) return;
            if (complete) t.Complete();
            t.killed = true;
        }

        public static bool IsActive(this Tween t) => !t.killed;

        public static T Pause<T>(this T t) where T : Tween
        {
            t.playing = false;
            return t;
        }

        public static T Play<T>(this T t) where T : Tween
        {
            t.playing = true;
            return t;
        }

        // Back to the start values and playing again; a killed tween stays killed.
        public static void Restart(this Tween t, bool includeDelay = true)
        {
            if (t.killed) return;
            t.Rewind();
            if (!includeDelay) t.elapsed = t.delay;
            t.playing = true;
        }
    }

    public static class ShortcutExtensions
    {
        // Unclamped, so that overshooting eases (back, elastic) go past the end value and come back.
        static Vector3 Lerp(Vector3 from, Vector3 to, float p) => from + (to - from) * p;

        static float Lerp(float from, float to, float p) => from + (to - from) * p;

        // snapping: the game always passes false.
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) =>
            new Tweener(target, duration, () =>
            {
                // The snapping argument of this and every other shortcut is ignored, whereas
                // DOTween rounds the tweened values to whole numbers when it is true.
                Vector3 from = target.position;
                return p => target.position = Lerp(from, endValue, p);
            });

        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false) =>
            new Tweener(target, duration, () =>
            {
                float from = target.position.y;
                return p =>
                {
                    Vector3 v = target.position;
                    v.y = Lerp(from, endValue, p);
                    target.position = v;
                };
            });

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) =>
            new Tweener(target, duration, () =>
            {
                Vector3 from = target.localPosition;
                return p => target.localPosition = Lerp(from, endValue, p);
            });

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false) =>
            new Tweener(target, duration, () =>
            {
                float from = target.localPosition.x;
                return p =>
                {
                    Vector3 v = target.localPosition;
                    v.x = Lerp(from, endValue, p);
                    target.localPosition = v;
                };
            });

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false) =>
            new Tweener(target, duration, () =>
            {
                float from = target.localPosition.y;
                return p =>
                {
                    Vector3 v = target.localPosition;
                    v.y = Lerp(from, endValue, p);
                    target.localPosition = v;
                };
            });

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) =>
            new Tweener(target, duration, () =>
            {
                Vector3 from = target.localScale;
                return p => target.localScale = Lerp(from, endValue, p);
            });

        public static Tweener DOScale(this Transform target, float endValue, float duration) =>
            DOScale(target, new Vector3(endValue, endValue, endValue), duration);

        public static Tweener DOScaleZ(this Transform target, float endValue, float duration) =>
            new Tweener(target, duration, () =>
            {
                float from = target.localScale.z;
                return p =>
                {
                    Vector3 v = target.localScale;
                    v.z = Lerp(from, endValue, p);
                    target.localScale = v;
                };
            });

        // Fast turns the shortest way to the rotation endValue; LocalAxisAdd turns by endValue about the local axes, whole turns included.
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) =>
            new Tweener(target, duration, () =>
            {
                if (mode == RotateMode.LocalAxisAdd)
                {
                    Quaternion start = target.localRotation;
                    return p => target.localRotation = start * Quaternion.Euler(endValue * p);
                }
                Quaternion from = target.rotation, to = Quaternion.Euler(endValue);
                return p => target.rotation = Quaternion.Slerp(from, to, p);
            });

        public static Tweener DOLookAt(this Transform target, Vector3 towards, float duration) =>
            new Tweener(target, duration, () =>
            {
                Quaternion from = target.rotation, to = Quaternion.LookRotation(towards - target.position);
                return p => target.rotation = Quaternion.Slerp(from, to, p);
            });

        // Shakes along strength, vibrato times, and ends where it started.
        public static Tweener DOShakePosition(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool snapping = false, bool fadeOut = true) =>
            new Tweener(target, duration, () =>
            {
                Vector3 from = target.localPosition;
                return p =>
                {
                    // The randomness argument is ignored: the offset follows one sine along
                    // strength, whereas DOTween turns each shake in a random direction of up to
                    // randomness degrees.
                    float amount = (float)Math.Sin(p * vibrato * 2 * Math.PI) * (fadeOut ? 1 - p : 1);
                    target.localPosition = p >= 1 ? from : from + strength * amount;
                };
            }).SetEase(Ease.Linear);

        // Straight to endValue with numJumps hops of jumpPower on the way up and down.
        public static Sequence DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false) =>
            Jump(target, duration, () => target.position, v => target.position = v, endValue, jumpPower, numJumps);

        public static Sequence DOLocalJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false) =>
            Jump(target, duration, () => target.localPosition, v => target.localPosition = v, endValue, jumpPower, numJumps);

        static Sequence Jump(Transform target, float duration, Func<Vector3> get, Action<Vector3> set, Vector3 endValue, float jumpPower, int numJumps)
        {
            var path = new Tweener(target, duration, () =>
            {
                Vector3 from = get();
                return p =>
                {
                    Vector3 v = Lerp(from, endValue, p);
                    float hop = p * numJumps % 1;
                    v.y += jumpPower * 4 * hop * (1 - hop);
                    set(v);
                };
            }).SetEase(Ease.Linear);
            var s = DOTween.Sequence().Append(path);
            s.target = target;
            return s;
        }

        public static int DOKill(this Component target, bool complete = false)
        {
            var tweens = DOTween.TweensOf(target);
            foreach (Tween t in tweens) t.Kill(complete);
            return tweens.Count;
        }

        public static int DORestart(this Component target, bool includeDelay = true)
        {
            var tweens = DOTween.TweensOf(target);
            foreach (Tween t in tweens) t.Restart(includeDelay);
            return tweens.Count;
        }
    }

    public static class DOTweenModuleUI
    {
        public static Tweener DOFade(this Graphic target, float endValue, float duration) =>
            new Tweener(target, duration, () =>
            {
                float from = target.color.a;
                return p =>
                {
                    Color c = target.color;
                    c.a = from + (endValue - from) * p;
                    target.color = c;
                };
            });

        // Setting the value fires the slider's onValueChanged, as in DOTween.
        public static Tweener DOValue(this Slider target, float endValue, float duration, bool snapping = false) =>
            new Tweener(target, duration, () =>
            {
                float from = target.value;
                return p => target.value = from + (endValue - from) * p;
            });
    }
}
