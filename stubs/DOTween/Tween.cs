// Stand-in for DOTween (DG.Tweening): the tweens that the scripts start. They run linearly on
// scaled time from the frame loop, are not tied to their target's activation, and one of 0 s
// finishes on the next frame.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tween
    {
        static readonly List<Tween> running = new List<Tween>();
        readonly UnityEngine.Object target;
        readonly float duration;
        readonly Action<float> apply;
        float elapsed;
        TweenCallback complete;

        static Tween() { Engine.Tick += Step; }

        internal Tween(UnityEngine.Object target, float duration, Action<float> apply)
        {
            this.target = target;
            this.duration = duration;
            this.apply = apply;
            running.Add(this);
        }

        public Tween OnComplete(TweenCallback action)
        {
            complete = action;
            return this;
        }

        static void Step()
        {
            foreach (Tween t in running.ToArray())
            {
                if (!t.target) { running.Remove(t); continue; }
                t.elapsed += Time.deltaTime;
                bool done = t.elapsed >= t.duration;
                t.apply(done ? 1 : t.elapsed / t.duration);
                if (!done) continue;
                running.Remove(t);
                t.complete?.Invoke();
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DOFade(this Image target, float endValue, float duration)
        {
            float from = target.color.a;
            return new Tween(target, duration, p => target.color = new Color(target.color.r, target.color.g, target.color.b, from + (endValue - from) * p));
        }

        public static Tween DOMoveZ(this Transform target, float endValue, float duration)
        {
            float from = target.position.z;
            return new Tween(target, duration, p => target.position = new Vector3(target.position.x, target.position.y, from + (endValue - from) * p));
        }

        // A random offset up to strength around the start, shrinking when fadeOut; it ends at the start.
        public static Tween DOShakePosition(this Transform target, float duration, float strength, int vibrato, float randomness, bool snapping, bool fadeOut)
        {
            Vector3 from = target.position;
            return new Tween(target, duration, p => target.position = p >= 1 ? from : from + UnityEngine.Random.insideUnitSphere * (strength * (fadeOut ? 1 - p : 1)));
        }
    }
}
