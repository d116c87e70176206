/*
 * Reveals a string one character at a time in a UI Text, with each character fading from
 * transparent to opaque through a rich-text colour tag. GoTypeWrite splits the text into AlphaUnit
 * entries and starts GoWrite. Every PerTime seconds, GoWrite starts the next character's fade and
 * rebuilds the whole Text from all the revealed units. The callback runs after every fade has
 * finished.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Collections;

public class AlphaUnit : MonoBehaviour
{
    public int alpha = 0;

    private string _alphStr;

    public AlphaUnit(string ms)
    {
        _alphStr = ms;
    }

    /// <summary>
    /// At full alpha the character is returned bare. Otherwise it is wrapped in a white colour tag
    /// with the alpha as two hex digits, so alpha 128 on "a" gives
    /// &lt;color=#FFFFFF80&gt;a&lt;/color&gt;.
    /// </summary>
    public string AlphStr
    {
        get
        {
            if (alpha == 255)
            {
                return _alphStr;
            }

            return string.Format("<color=#FFFFFF{0:X2}>{1}</color>", alpha, _alphStr);
        }
        set { _alphStr = value; }
    }

    public void DoFade(GameObject target, float time, Action finish)
    {
        // The tween runs on target, and the float is cut to an int on each step.
        LeanTween.value(target, f => { alpha = (int) f; }, 0f, 255f, time).setOnComplete(() => finish?.Invoke());
    }
}

public class TypeWriterFade : MonoBehaviour
{
    /// <summary>
    /// 每个文字显示之间的间隔时间
    /// </summary>
    public float PerTime = 0.2f;

    public float FadeInTime = 2f;
    public static TypeWriterFade Instance;

    private Action OnFinish;

    //UI模式使用Text组件
    public Text Target;

    private void Awake()
    {
        Instance = this;
    }

    //输出一个完整字符串
    public void GoTypeWrite(string ms, Action callback)
    {
        OnFinish = callback;
        AlphaUnit = new List<AlphaUnit>();
        CurStoreFullText = ms;
        _totalCount = CurStoreFullText.Length;
        for (int i = 0; i < CurStoreFullText.Length; i++)
        {
            var s = CurStoreFullText[i].ToString();
            AlphaUnit.Add(new AlphaUnit(s));
        }

        StartCoroutine(GoWrite());
    }


    public List<AlphaUnit> AlphaUnit;
    public string CurStoreFullText;
    private int _totalCount;

    IEnumerator GoWrite()
    {
        // Starting at -1 makes the first pass show character 0. Once every fade has started, the
        // else branch keeps redrawing the full text so the remaining fades appear.
        var index = -1;
        int fadeFinishCount = 0;
        var loop = true;
        while (loop)
        {
            if (index < _totalCount - 1)
            {
                index++;
                AlphaUnit[index].DoFade(gameObject, FadeInTime, () =>
                {
                    fadeFinishCount++;
                    // This only ends the loop. The check runs after each wait, so OnFinish can
                    // fire up to PerTime after the last fade ends.
                    if (fadeFinishCount == _totalCount)
                    {
                        loop = false;
                    }
                });
                DoShowText(index);
            }
            else
            {
                DoShowText(index);
            }

            yield return new WaitForSeconds(PerTime);
        }

        OnFinish?.Invoke();
    }

    void DoShowText(int index)
    {
        string s = string.Empty;
        // The text is rebuilt from scratch on each tick, so the work grows with the number of
        // characters shown.
        for (int i = 0; i <= index; i++)
        {
            s += AlphaUnit[i].AlphStr;
        }

        Target.text = s;
    }
}
