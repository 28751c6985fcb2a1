// Stand-in for DOTween: a linear CanvasGroup fade advanced on the engine's frames.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tween
    {
        public TweenCallback onComplete;

        internal CanvasGroup Target;
        internal float From;
        internal float To;
        internal float Duration;
        internal float StartTime;
    }

    public static class ShortcutExtensions
    {
        private static TweenRunner s_runner;

        public static Tween DOFade(this CanvasGroup p_target, float p_endValue, float p_duration)
        {
            s_runner ??= new GameObject("[DOTween]").AddComponent<TweenRunner>();
            var l_tween = new Tween { Target = p_target, From = p_target.alpha, To = p_endValue, Duration = p_duration, StartTime = Time.time };
            s_runner.Tweens.Add(l_tween);
            return l_tween;
        }
    }

    internal class TweenRunner : MonoBehaviour
    {
        internal readonly List<Tween> Tweens = new List<Tween>();

        private void Update()
        {
            foreach (var l_tween in Tweens.ToList())
            {
                var l_progress = System.Math.Min(1f, (Time.time - l_tween.StartTime) / l_tween.Duration);
                // The fade is linear here, unlike DOTween, whose default ease is OutQuad.
                l_tween.Target.alpha = l_tween.From + (l_tween.To - l_tween.From) * l_progress;
                if (l_progress < 1f) continue;

                Tweens.Remove(l_tween);
                l_tween.onComplete?.Invoke();
            }
        }
    }
}
