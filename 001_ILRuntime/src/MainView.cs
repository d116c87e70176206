/*
 * Holds references, set in the inspector, for the main view: currency, power and timer texts,
 * navigation buttons, notification markers, a full-screen mask, tab objects and the Spine
 * animation controller. IsTestExplore defaults to false.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Game;
using Newtonsoft.Json;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;
using Image = UnityEngine.UI.Image;
using Random = UnityEngine.Random;

public class MainView : View
{
    public static MainView Instance;

    public bool IsTestExplore=false;
    /// <summary>
    /// Its GoAni method swaps the Spine skeleton shown in this view.
    /// </summary>
    public MainViewSpineControl SpineControl;
    public Text DesCoin;    
    public Text DesDiamond;
    public Text DesPower;
    public Text DesTimeDown;
    public Text DesTreasureTimeCounter;
    public GameObject BtnGoStage;
    public GameObject BtnFriend;
    public GameObject BtnSetting;
    public GameObject BtnGoShop;
    public GameObject BtnTreasure;
    public GameObject BtnTreasureShop;

    public GameObject BtnHero;
    public GameObject BtnRune;
    public GameObject  BtnEquip;
    public GameObject BtnCastle;
    public GameObject BtnTask;
    public GameObject ObjTreasure1;
    public GameObject ObjTreasure2;
    public GameObject ObjTipHero;
    public GameObject ObjTipTask;
    public GameObject ObjTipFriend;
    public GameObject ObjTipFreeTreasure;
    public GameObject ObjTipSetting;
    public GameObject ObjMaskAll;
    public List<GameObject> TabModels;
}
