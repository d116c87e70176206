/*
 * Runs the login screen: it fills the inputs from values saved in PlayerPrefs, checks them, and
 * submits them through HotFixMgr. After a successful login it waits for GameMgr to report
 * FinishLoadDll, then loads the main scene asynchronously. TapEnter blocks a second submission
 * while a request is pending, and only the failure callback resets it. Update copies the scene
 * load progress into the slider and the text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class LoginView : MonoBehaviour
{
    /// <summary>
    /// Set when a login request starts; while it is true, OnGo ignores taps.
    /// </summary>
    public bool TapEnter;
    public GameObject BtnEnter;
    public Text DesGo;
    public Text DesError;
    public Text DesPro;
    public Slider ProgressBar;
    public InputField InputField;
    public InputField InputFieldPassed;
    public GameObject ObjTip;
    public GameObject ObjTipPassed;
    public string InputMs;
    public string InputPassedWord;
    public string LoginKey;
    
    /// <summary>
    /// The setter ignores the assigned value and stores InputMs, so InputMs must hold the entered
    /// account before this is set.
    /// </summary>
    public string LocalId
    {
        get {
            const string key = "tempStore-userName";
            if (PlayerPrefs.HasKey(key))
            {
                var str = PlayerPrefs.GetString(key);
                Debug.Log(string.Format("<color=orange>获取本地保存的账号:{0}</color>", str));
                return str;
            }
            
            Debug.Log("本地没有保存过登录Id");
            return string.Empty;
        }
        set  {
            const string key = "tempStore-userName";
            PlayerPrefs.SetString(key,InputMs);
            Debug.Log(string.Format("保存密码到本地:key:{0} value:{1}",key,InputMs));
        }
    }

    public string LocalPassedWord
    {
        get {
            const string key = "tempStore-Passed";
            if (PlayerPrefs.HasKey(key))
            {
                var str = PlayerPrefs.GetString(key);
                Debug.Log("<color=orange>获取本地保存的密码</color>");
                return str;
            }
            
            Debug.Log("本地没有保存过登录密码");
            return string.Empty;
        }
        // Assigning any value deletes the saved password instead of storing it, so after a
        // successful login the getter returns an empty string and Start leaves the password field
        // empty.
        set  {
            const string key = "tempStore-Passed";
            PlayerPrefs.DeleteKey(key);
            Debug.Log(string.Format("清除本地密码:key:{0}",key));
        }
    }

    void Awake()
    {
        EventTriggerListener.Get(BtnEnter).onClick = OnGo;
    }

    void OnGo(GameObject obj)
    {
        // Each empty field plays a warning sound and punches its tip to 1.1x over 0.4 s;
        // cancelling the tween and resetting the scale first keeps repeated taps from stacking
        // tweens.
        if (string.IsNullOrEmpty(InputField.text))
        {
            AudioController.Play("warning");
            LeanTween.cancel(ObjTip);
            ObjTip.transform.localScale =Vector3.one;
            LeanTween.scale(ObjTip, Vector3.one*1.1f, 0.4f).setEasePunch();
            return;        
        }
        if (string.IsNullOrEmpty(InputFieldPassed.text))
        {
            AudioController.Play("warning");
            LeanTween.cancel(ObjTipPassed);
            ObjTipPassed.transform.localScale =Vector3.one;
            LeanTween.scale(ObjTipPassed, Vector3.one*1.1f, 0.4f).setEasePunch();
            return;        
        }
        
        // This is checked after validation, so the empty-field feedback still plays while a login
        // is pending.
        if (TapEnter)
        {
            return;
        }
        DesError.text = string.Empty;
        InputMs = InputField.text;
        InputPassedWord = InputFieldPassed.text;
        LoginKey =HotFixMgr.GetLoginKey(InputMs,InputPassedWord);

        TapEnter = true;
        DesGo.text = "正在载入";
        StartCoroutine(Login());
    }

    IEnumerator Start()
    {
        yield return new WaitForSeconds(0.1f);
        AudioController.PlayMusic("bg0", 1, 0, 0);
        
        InputField.text = LocalId;
        InputFieldPassed.text = LocalPassedWord;
        
        DesError.text = string.Empty;

    }

    /// <summary>
    /// Blinks DesGo: shown for 2 s, hidden for 1 s, repeating until the coroutine is stopped.
    /// </summary>
    IEnumerator LoopShow()
    {
        while (true)
        {
            DesGo.gameObject.SetActive(true);
            yield return new WaitForSeconds(2);
            DesGo.gameObject.SetActive(false);
            yield return new WaitForSeconds(1); 
        }
    }
  
    IEnumerator Login()
    {
        // The value is -1 while the request is pending, 0 after the success callback and 1 after
        // the failure callback; the loop below polls it once per frame.
        var login = -1;
        HotFixMgr.LoginUserName(InputMs,LoginKey, () =>
        {
            Debug.Log(string.Format("账号登录:{0}", InputMs));
            LocalId = InputMs;
            LocalPassedWord = InputPassedWord;
            login = 0;
        }, (code, msg) =>
        {
            Debug.LogError(msg);
            DesGo.text = "进入游戏";
            DesError.text = string.Format("{0}",msg);
            TapEnter = false;
            login = 1;
        });
        while (login==-1)
        {
            yield return 0;
        }
        if (login==1)
        {
            yield break;
        }

        // Waits frame by frame until GameMgr.Instance.FinishLoadDll is true; on this path TapEnter
        // stays true.
        while (true)
        {
            yield return null;
            if (TapEnter && GameMgr.Instance.FinishLoadDll)
            {
                break;
            }
        }
        async_operation = SceneManager.LoadSceneAsync("main");
        ProgressBar.gameObject.SetActive(true);
    }


    private AsyncOperation async_operation;




    void Update()
    {
        if (async_operation!=null)
        {
            // progress runs from 0 to 1; P2 formats 0.45 as 45.00 with a percent sign.
            ProgressBar.value = async_operation.progress;
            DesPro.text = async_operation.progress.ToString("P2");
        }
    }
}
