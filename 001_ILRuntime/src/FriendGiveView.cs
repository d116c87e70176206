/*
 * Holds only scene references and state for a friend gift view: the current bag item, bag page
 * counters, an equipment info panel, texts and tabs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FriendGiveView : View {
    public static FriendGiveView Instance;
    public BagItem CurBagItem;

    public int BagCurPage;
    public int BagMaxPage;

    public EquipInfoItem EquipInfoItem;

    public BagMgr BagMgr;
    public GameObject BtnGive;
    public Text DesName;
    public Text DesInfo;
    public Text DesTips;
    public List<GameObject> TabList;
}
