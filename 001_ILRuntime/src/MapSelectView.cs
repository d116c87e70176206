/*
 * Holds scene references for a map selection view's buttons, texts, icons and slot lists, plus a
 * static Instance field. The only logic is GoGrid, a context-menu action that lays out the MapShow
 * cells as a grid five columns wide.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using TMPro;
using Newtonsoft.Json;
using UnityEngine.Events;

public class MapSelectView : View
{
    public static MapSelectView Instance;

    public GameObject BtnStart;

    public GameObject BtnEditor; //打开编辑器按钮

    public GameObject BtnGoTavern;

    public GameObject BtnMan;

    public GameObject BtnChangeTeam;
    public GameObject BtnShowGrid;

    public GameObject BtnClostYuanZhengMask; //关闭远征遮罩

    public ParticleSystem FxStart;

    public CanvasGroup CanvasGroupShowChess;
    public Text DesManName;

    public Text DesStage;

    public Text DesTeamMode;

    public Image IconMan;

    public Image FrameMan;

    public GameObject ObjPanelQuickFight;

    public GameObject BtnNormalFight;

    public GameObject BtnQuickOne;

    public GameObject BtnQuickMore;

    public Text DesQuickInfo;

    public List<UiSlot> QuickFightRewards;

    public List<Image> Levels;

    public List<UiSlot> MapChessP;

    public List<UiSlot> MapChessE;

    public List<FightUiBlank> MapShow;

    public List<MapSelectItem> TeamerItems;


    [ContextMenu("Grid")]
    public void GoGrid()
    {
        for (int i = 0; i < MapShow.Count; i++)
        {
            int p = i;
            var mapblk = MapShow[i];
            // Column is index modulo five and row is index divided by five, so index 7 gives x 2,
            // y 1 and the name "2x1".
            int x = p % 5;
            int y = p / 5;
            mapblk.PosXy = new Vector2(x, y);
            mapblk.name = x + "x" + y;
        }
    }
}
