/*
 * Holds references for a magic book view, including its item slots, type tabs and tab labels;
 * Awake stores the component in the static Instance.
 */
using System.Collections.Generic;
using DG.Tweening;
using Game;
using Newtonsoft.Json;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class MagicBookView : View
{
    public static MagicBookView Instance;

    public Text DesTitle;
    public Text Des;
    public TextMeshProUGUI DesMp;
    public GameObject ObjTip;
    public GameObject ObjUsedMagic;
    public List<UiSlot> Items;
    public List<GameObject> TabType;
    public List<TextMeshProUGUI> DesTabType;

    public MagicBookView()
    {
    }

    private void Awake()
    {
        Instance = this;
    }
}
