// Stand-in for the DOTween library: sequences of local moves in Y, advanced each frame by a runner behaviour that DOTween creates.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>Without an ease set, a tween moves linearly.</summary>
    public enum Ease
    {
        OutQuad = 6,
    }

    /// <summary>Active from its creation until it completes or is killed.</summary>
    public abstract class Tween
    {
        internal bool active = true;
        internal float elapsed;

        internal abstract float Duration { get; }

        /// <summary>Puts the target where the tween is at the time, clamped to the tween's span.</summary>
        internal abstract void Goto(float time);

        internal virtual void Deactivate() => active = false;
    }

    /// <summary>Moves a transform's local y from a start to an end value, eased.</summary>
    public sealed class Tweener : Tween
    {
        internal Transform target;
        internal float startValue;
        internal float endValue;
        internal float duration;
        internal Ease ease;

        internal override float Duration => duration;

        internal override void Goto(float time)
        {
            float t = duration > 0f ? Mathf.Clamp01(time / duration) : 1f;
            if (ease == Ease.OutQuad)
                t = t * (2f - t);
            var p = target.localPosition;
            target.localPosition = new Vector3(p.x, startValue + (endValue - startValue) * t, p.z);
        }
    }

    /// <summary>Plays each of its tweens from the time it was inserted at.</summary>
    public sealed class Sequence : Tween
    {
        internal readonly List<(float at, Tween tween)> nested = new List<(float at, Tween tween)>();

        internal override float Duration
        {
            get
            {
                float duration = 0f;
                foreach (var (at, tween) in nested)
                    duration = Mathf.Max(duration, at + tween.Duration);
                return duration;
            }
        }

        internal override void Goto(float time)
        {
            foreach (var (at, tween) in nested)
                tween.Goto(time - at);
        }

        internal override void Deactivate()
        {
            base.Deactivate();
            foreach (var (_, tween) in nested)
                tween.Deactivate();
        }
    }

    public static class DOTween
    {
        private static DOTweenComponent runner;

        public static Sequence Sequence() => Play(new Sequence());

        /// <summary>Hands the tween to the runner, which is created when there is none (also after a scene reset).</summary>
        internal static T Play<T>(T tween) where T : Tween
        {
            if (runner == null)
                runner = new GameObject("[DOTween]").AddComponent<DOTweenComponent>();
            runner.tweens.Add(tween);
            return tween;
        }

        internal static void Remove(Tween tween)
        {
            if (runner != null)
                runner.tweens.Remove(tween);
        }
    }

    internal sealed class DOTweenComponent : MonoBehaviour
    {
        internal readonly List<Tween> tweens = new List<Tween>();

        /// <summary>Advances each tween by the frame's delta time; a completed tween is killed.</summary>
        private void Update()
        {
            foreach (var tween in tweens.ToArray())
            {
                tween.elapsed += Time.deltaTime;
                tween.Goto(tween.elapsed);
                if (tween.elapsed >= tween.Duration)
                    tween.Kill();
            }
        }
    }

    public static class ShortcutExtensions
    {
        /// <summary>Moves the local y from where it is now to endValue.</summary>
        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration) =>
            DOTween.Play(new Tweener { target = target, startValue = target.localPosition.y, endValue = endValue, duration = duration });
    }

    public static class TweenSettingsExtensions
    {
        /// <summary>
        /// Turns the tween round: it goes from its end value (relative: the current value plus it) to
        /// the current value, and the target takes the start value at once.
        /// </summary>
        public static Tweener From(this Tweener t, bool isRelative)
        {
            float current = t.target.localPosition.y;
            t.startValue = isRelative ? current + t.endValue : t.endValue;
            t.endValue = current;
            t.Goto(0f);
            return t;
        }

        public static Tweener SetEase(this Tweener t, Ease ease)
        {
            t.ease = ease;
            return t;
        }

        /// <summary>The sequence plays the tween from atPosition on; the runner no longer plays it alone.</summary>
        public static Sequence Insert(this Sequence s, float atPosition, Tween t)
        {
            DOTween.Remove(t);
            s.nested.Add((atPosition, t));
            return s;
        }
    }

    public static class TweenExtensions
    {
        public static bool IsActive(this Tween t) => t.active;

        /// <summary>Stops the tween where it is; a sequence stops its tweens with it.</summary>
        public static void Kill(this Tween t)
        {
            t.Deactivate();
            DOTween.Remove(t);
        }
    }
}
