/*
 * Keeps a static reference to the login manager, set in Awake, which gives access to the version
 * text and the login views.
 */
using System;
using DG.Tweening;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class LoginMgr : MonoBehaviour
{
    public static LoginMgr Instance;

    public Text DesVersion;
    public UpdateView UpdateView;
    public LoginView LoginView;
    public LoginTipView LoginTipView;
    void Awake() => Instance = this;
}
