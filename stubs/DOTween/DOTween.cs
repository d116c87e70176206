// Small working replacement for DOTween (DG.Tweening): the shortcut tweens the game calls move
// their values over the player loop's frames (Time.deltaTime), eased, read their start value
// when they start, call OnComplete at the end, and stop when killed or when their target dies.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    /// <summary>Easing curves (numbered as DOTween's); Unset takes the default, OutQuad.</summary>
    public enum Ease
    {
        /// <summary>
        /// DOTween defines many more easing curves than the few this stub keeps.
        /// </summary>
        Unset = 0,
        Linear = 1,
        InSine = 2,
        InQuad = 5,
        OutBack = 27,
    }

    public delegate void TweenCallback();

    public static class DOTween
    {
        /// <summary>Kills the tweens of a target; complete first sends them to their end.</summary>
        public static int Kill(object targetOrId, bool complete = false) { return Tween.Kill(targetOrId, complete); }
    }

    /// <summary>A running tween, updated once a frame after LateUpdate.</summary>
    public class Tween
    {
        static readonly List<Tween> s_Tweens = new List<Tween>();

        readonly Component m_Target;
        readonly float m_Duration;
        readonly Func<Action<float>> m_Start;
        Action<float> m_Apply;
        float m_Delay, m_Elapsed;
        Ease m_Ease;
        TweenCallback m_OnComplete;
        bool m_Killed;

        /// <summary>
        /// Tweens here advance once at the end of each frame, while DOTween by default updates them
        /// in Update.
        /// </summary>
        static Tween() { EngineLoop.OnFrameEnd += Update; }

        /// <summary>start reads the start value and returns the setter for an eased fraction.</summary>
        internal Tween(Component target, float duration, Func<Action<float>> start)
        {
            m_Target = target;
            m_Duration = duration;
            m_Start = start;
            s_Tweens.Add(this);
        }

        public Tween SetEase(Ease ease) { m_Ease = ease; return this; }

        public Tween SetDelay(float delay) { m_Delay = delay; return this; }

        public Tween OnComplete(TweenCallback action) { m_OnComplete = action; return this; }

        internal static int Kill(object target, bool complete)
        {
            int n = 0;
            foreach (var t in s_Tweens.ToArray())
            {
                // A tween matches only when its target is this exact object, unlike DOTween, whose
                // Kill also matches a tween's id.
                if (t.m_Killed || !ReferenceEquals(t.m_Target, target)) continue;
                n++;
                if (complete) t.Finish();
                else t.m_Killed = true;
            }
            return n;
        }

        void Finish()
        {
            m_Killed = true;
            (m_Apply ??= m_Start())(Evaluate(m_Ease, 1f));
            m_OnComplete?.Invoke();
        }

        static void Update()
        {
            foreach (var t in s_Tweens.ToArray())
            {
                if (t.m_Killed) continue;
                try
                {
                    if (t.m_Target == null) { t.m_Killed = true; continue; }
                    t.m_Elapsed += Time.deltaTime;
                    if (t.m_Elapsed < t.m_Delay) continue;
                    float p = t.m_Duration > 0f ? (t.m_Elapsed - t.m_Delay) / t.m_Duration : 1f;
                    if (p >= 1f) t.Finish();
                    else (t.m_Apply ??= t.m_Start())(Evaluate(t.m_Ease, p));
                }
                catch (Exception e)
                {
                    t.m_Killed = true;
                    Debug.LogException(e);
                }
            }
            s_Tweens.RemoveAll(t => t.m_Killed);
        }

        static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - (float)Math.Cos(t * Math.PI / 2);
                case Ease.InQuad: return t * t;
                case Ease.OutBack: t -= 1f; return 1f + t * t * (2.70158f * t + 1.70158f);
                default: return t * (2f - t);
            }
        }
    }

    /// <summary>The tween shortcuts on components that the game calls.</summary>
    public static class ShortcutExtensions
    {
        public static int DOKill(this Component target, bool complete = false) { return Tween.Kill(target, complete); }

        public static Tween DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return new Tween(target, duration, () => { float a = target.alpha; return t => target.alpha = a + (endValue - a) * t; });
        }

        public static Tween DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            return new Tween(target, duration, () =>
            {
                float a = target.color.a;
                return t => { var c = target.color; c.a = a + (endValue - a) * t; target.color = c; };
            });
        }

        public static Tween DOFade(this Text target, float endValue, float duration)
        {
            return new Tween(target, duration, () =>
            {
                float a = target.color.a;
                return t => { var c = target.color; c.a = a + (endValue - a) * t; target.color = c; };
            });
        }

        public static Tween DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new Tween(target, duration, () => { var s = target.localScale; return t => target.localScale = Vector3.LerpUnclamped(s, endValue, t); });
        }

        public static Tween DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return new Tween(target, duration, () => { var p = target.position; return t => target.position = Vector3.LerpUnclamped(p, endValue, t); });
        }

        public static Tween DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            return new Tween(target, duration, () =>
            {
                float x = target.localPosition.x;
                return t => { var p = target.localPosition; p.x = x + (endValue - x) * t; target.localPosition = p; };
            });
        }

        public static Tween DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            return new Tween(target, duration, () =>
            {
                float y = target.localPosition.y;
                return t => { var p = target.localPosition; p.y = y + (endValue - y) * t; target.localPosition = p; };
            });
        }

        /// <summary>Moves to endValue while hopping numJumps times up to jumpPower.</summary>
        public static Tween DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration)
        {
            return new Tween(target, duration, () =>
            {
                var p = target.position;
                return t =>
                {
                    float s = t * numJumps % 1f;
                    target.position = Vector3.LerpUnclamped(p, endValue, t) + Vector3.up * (4f * jumpPower * s * (1f - s));
                };
            });
        }

        public static Tween DOValue(this Slider target, float endValue, float duration)
        {
            return new Tween(target, duration, () => { float v = target.value; return t => target.value = v + (endValue - v) * t; });
        }

        /// <summary>Types endValue out letter by letter.</summary>
        public static Tween DOText(this Text target, string endValue, float duration)
        {
            return new Tween(target, duration, () => t => target.text = endValue.Substring(0, (int)Math.Round(endValue.Length * Mathf.Clamp01(t))));
        }
    }
}
