using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Covers the screen with a black panel (FadeIn) and uncovers it (FadeOut).
/// </summary>
public class ScreenFadeMgr : MonoBehaviour
{
    public static ScreenFadeMgr Instance;
    public CanvasGroup CanvasGroup;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// The panel turns opaque over time seconds and blocks input, then finish runs.
    /// </summary>
    public void FadeIn(float time, Action finish)
    {
        StartCoroutine(Fade(1f, time, finish));
    }

    /// <summary>
    /// The panel turns clear over time seconds and lets input through, then finish runs.
    /// </summary>
    public void FadeOut(float time, Action finish = null)
    {
        StartCoroutine(Fade(0f, time, finish));
    }

    private IEnumerator Fade(float to, float time, Action finish)
    {
        CanvasGroup.blocksRaycasts = true;
        var from = CanvasGroup.alpha;
        for (var t = 0f; t < time; t += Time.deltaTime)
        {
            CanvasGroup.alpha = Mathf.Lerp(from, to, t / time);
            yield return null;
        }
        CanvasGroup.alpha = to;
        CanvasGroup.blocksRaycasts = to > 0f;
        finish?.Invoke();
    }
}
