// Stand-in for DOTween's manager (DG.Tweening.DOTween): keeps the running tweens and moves them on every frame by Time.deltaTime.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public class DOTween
    {
        static readonly List<Tween> s_tweens = new List<Tween>();
        static DOTweenComponent s_updater;

        public static Sequence Sequence() => new Sequence();

        internal static void Add(Tween tween)
        {
            s_tweens.Add(tween);
            if (s_updater == null)
            {
                var go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                s_updater = go.AddComponent<DOTweenComponent>();
            }
        }

        // Tweens made in this frame before the update move on at once, later ones from the next frame.
        internal static void Update(float deltaTime)
        {
            foreach (Tween tween in s_tweens.ToArray())
            {
                // A tween whose target is destroyed is dropped quietly, as DOTween's safe mode does.
                if (tween.TargetDestroyed) tween.killed = true;
                if (!tween.killed && !tween.inSequence && tween.playing)
                {
                    try
                    {
                        tween.GoTo(tween.elapsed + deltaTime);
                    }
                    catch (Exception e)
                    {
                        UnityEngine.Debug.Exception(e);
                    }
                }
                if (tween.killed || tween.inSequence) s_tweens.Remove(tween);
            }
        }

        // The running tweens made by shortcuts on that target.
        internal static List<Tween> TweensOf(object target) => s_tweens.FindAll(t => t.target == target && !t.killed && !t.inSequence);
    }
}

namespace DG.Tweening.Core
{
    // Hidden on a DontDestroyOnLoad object so that the player loop moves the tweens.
    internal class DOTweenComponent : MonoBehaviour
    {
        void Update() => DOTween.Update(Time.deltaTime);
    }
}

namespace DG.Tweening.Core.Easing
{
    // The eases the game names, as functions of the position in a loop (0..1).
    internal static class EaseManager
    {
        const float Overshoot = 1.70158f;
        const float ElasticPeriod = 0.3f;

        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.InQuad: return t * t;
                case Ease.OutQuad: return t * (2 - t);
                case Ease.InOutQuad: return t < 0.5f ? 2 * t * t : -1 + (4 - 2 * t) * t;
                case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
                case Ease.OutQuint: return 1 + (float)Math.Pow(t - 1, 5);
                case Ease.OutExpo: return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
                case Ease.InElastic:
                    if (t <= 0 || t >= 1) return t;
                    return -(float)(Math.Pow(2, 10 * (t - 1)) * Math.Sin((t - 1 - ElasticPeriod / 4) * 2 * Math.PI / ElasticPeriod));
                case Ease.OutElastic:
                    if (t <= 0 || t >= 1) return t;
                    return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - ElasticPeriod / 4) * 2 * Math.PI / ElasticPeriod)) + 1;
                case Ease.OutBack:
                    {
                        float u = t - 1;
                        return u * u * ((Overshoot + 1) * u + Overshoot) + 1;
                    }
                case Ease.InOutBack:
                    {
                        const float s = Overshoot * 1.525f;
                        float u = t * 2;
                        if (u < 1) return 0.5f * u * u * ((s + 1) * u - s);
                        u -= 2;
                        return 0.5f * (u * u * ((s + 1) * u + s) + 2);
                    }
                default: return t;
            }
        }
    }
}

namespace DG.Tweening.Plugins.Options
{
    // The game names this namespace in using lines only; a namespace needs a type to exist.
    internal static class UsingOnly
    {
    }
}
