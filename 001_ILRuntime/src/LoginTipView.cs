/*
 * Shows a popup frame that scales from 60% to full size with an overshoot ease over 0.35 seconds;
 * tapping the mask hides it and runs the callback passed to the last Open.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class LoginTipView : MonoBehaviour
{
    public static LoginTipView Instance;

    public Text DesTitle;
    public Text Des;
    public GameObject ObjFrame;
    public GameObject ObjMask;
    public Action CloseAction;
    
    
    public void Awake()
    {
        Instance = this;
        EventTriggerListener.Get(ObjMask).onClick = Close;
    }

    void Close(GameObject obj)
    {
        ObjFrame.gameObject.SetActive(false);
        // The callback is null when Open was called without one.
        CloseAction?.Invoke();
    }
    
    public void Open( Action closeCallBack=null)
    {
        CloseAction = closeCallBack;
        var animTime = 0.35f;

        ObjFrame.transform.localScale = Vector3.one*0.6f;
        ObjFrame.gameObject.SetActive(true);
        LeanTween.scale(ObjFrame, Vector3.one, animTime).setEaseOutBack();
        ObjFrame.gameObject.SetActive(true);
    }

}
