// Small working replacement for LeanTween: the tweens the game calls move their values over the
// player loop's frames (Time.deltaTime), eased, read their start value when they start, call
// their completion callback at the end, and stop when cancelled or when their object is destroyed.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds only four of LeanTween's ease types, and not at LeanTween's numbers (there the list opens
/// with notUsed and linear), so an ease type kept as a number does not carry across.
/// </summary>
public enum LeanTweenType
{
    easeInSine,
    easeInOutSine,
    easeInOutQuad,
    easeOutBack,
}

public static class LeanTween
{
    /// <summary>Out to the target and back to the start in shrinking swings.</summary>
    public static AnimationCurve punch = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.15f, 1f), new Keyframe(0.35f, -0.35f),
        new Keyframe(0.55f, 0.12f), new Keyframe(0.75f, -0.04f), new Keyframe(1f, 0f));

    static readonly List<LTDescr> s_Tweens = new List<LTDescr>();

    static LeanTween() { EngineLoop.OnFrameEnd += Update; }

    public static LTDescr delayedCall(float delayTime, Action callback) { return delayedCall(null, delayTime, callback); }

    /// <summary>Calls back after delayTime, unless gameObject is cancelled or destroyed first.</summary>
    public static LTDescr delayedCall(GameObject gameObject, float delayTime, Action callback)
    {
        return Add(gameObject, delayTime, () => t => { }).setOnComplete(callback);
    }

    public static LTDescr move(GameObject gameObject, Vector3 to, float time)
    {
        return Add(gameObject, time, () => { var tr = gameObject.transform; var p = tr.position; return t => tr.position = Vector3.LerpUnclamped(p, to, t); });
    }

    public static LTDescr moveLocal(GameObject gameObject, Vector3 to, float time)
    {
        return Add(gameObject, time, () => { var tr = gameObject.transform; var p = tr.localPosition; return t => tr.localPosition = Vector3.LerpUnclamped(p, to, t); });
    }

    public static LTDescr moveLocalY(GameObject gameObject, float to, float time)
    {
        return Add(gameObject, time, () =>
        {
            var tr = gameObject.transform;
            float y = tr.localPosition.y;
            return t => { var p = tr.localPosition; p.y = y + (to - y) * t; tr.localPosition = p; };
        });
    }

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        return Add(gameObject, time, () => { var tr = gameObject.transform; var s = tr.localScale; return t => tr.localScale = Vector3.LerpUnclamped(s, to, t); });
    }

    public static LTDescr value(GameObject gameObject, Action<float> callOnUpdate, float from, float to, float time)
    {
        return Add(gameObject, time, () => t => callOnUpdate(from + (to - from) * t));
    }

    public static LTDescr value(GameObject gameObject, Action<Color> callOnUpdate, Color from, Color to, float time)
    {
        return Add(gameObject, time, () => t => callOnUpdate(new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t,
            from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t)));
    }

    /// <summary>Stops the object's tweens without calling them back.</summary>
    public static void cancel(GameObject gameObject)
    {
        foreach (var d in s_Tweens)
            if (ReferenceEquals(d.m_Target, gameObject)) d.m_Done = true;
    }

    static LTDescr Add(GameObject gameObject, float time, Func<Action<float>> start)
    {
        var d = new LTDescr(gameObject, time, start);
        s_Tweens.Add(d);
        return d;
    }

    static void Update()
    {
        foreach (var d in s_Tweens.ToArray())
        {
            if (d.m_Done) continue;
            // Unlike LeanTween, which lets an exception from a tween escape its update and so
            // skips the rest of that frame's tweens, a failing tween here is logged and stopped
            // while the others run on.
            try { d.Step(Time.deltaTime); }
            catch (Exception e)
            {
                d.m_Done = true;
                Debug.LogException(e);
            }
        }
        s_Tweens.RemoveAll(d => d.m_Done);
    }
}

/// <summary>One tween; the set* calls chain.</summary>
public class LTDescr
{
    internal readonly GameObject m_Target;
    internal bool m_Done;
    readonly float m_Time;
    readonly Func<Action<float>> m_Start;
    Action<float> m_Apply;
    Func<float, float> m_Ease = t => t;
    float m_Delay, m_Passed;
    Action m_OnComplete;

    internal LTDescr(GameObject target, float time, Func<Action<float>> start)
    {
        m_Target = target;
        m_Time = time;
        m_Start = start;
    }

    public LTDescr setEase(LeanTweenType easeType)
    {
        switch (easeType)
        {
            case LeanTweenType.easeInSine: m_Ease = t => 1f - (float)Math.Cos(t * Math.PI / 2); break;
            case LeanTweenType.easeInOutSine: m_Ease = t => (1f - (float)Math.Cos(t * Math.PI)) / 2f; break;
            case LeanTweenType.easeInOutQuad: m_Ease = t => t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t); break;
            case LeanTweenType.easeOutBack: m_Ease = t => { t -= 1f; return 1f + t * t * (2.70158f * t + 1.70158f); }; break;
        }
        return this;
    }

    /// <summary>The curve gives the fraction of the way from start to target at each point.</summary>
    public LTDescr setEase(AnimationCurve easeCurve)
    {
        m_Ease = easeCurve.Evaluate;
        return this;
    }

    public LTDescr setEaseOutBack() { return setEase(LeanTweenType.easeOutBack); }

    public LTDescr setEaseInQuad()
    {
        m_Ease = t => t * t;
        return this;
    }

    public LTDescr setEasePunch() { return setEase(LeanTween.punch); }

    public LTDescr setDelay(float delay)
    {
        m_Delay = delay;
        return this;
    }

    public LTDescr setOnComplete(Action onComplete)
    {
        m_OnComplete = onComplete;
        return this;
    }

    internal void Step(float dt)
    {
        if ((object)m_Target != null && m_Target == null) { m_Done = true; return; }
        m_Passed += dt;
        if (m_Passed < m_Delay) return;
        float p = m_Time > 0f ? Math.Min(1f, (m_Passed - m_Delay) / m_Time) : 1f;
        (m_Apply ??= m_Start())(m_Ease(p));
        if (p < 1f) return;
        m_Done = true;
        m_OnComplete?.Invoke();
    }
}
