using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Team editor: bag filter tabs, the hero bag, the team slots and the 5-wide map of seats.
/// </summary>
public class EditorTeamView : View
{
    public static EditorTeamView Instance;
    public List<GameObject> TabList;
    public List<Image> MapShow;
    public int TempHeroCount;
    public int BagCurPage;
    public BagMgr BagMgr;
    public int BagMaxPage;
    public GameObject BtnSetPos;
    public List<EditorTeamItem> Items;
    public Text DesTip;
}
