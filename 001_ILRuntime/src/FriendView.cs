/*
 * Holds only scene references for the friends list view: action buttons, a search input, a friend
 * count label, row items with their grid root, and state toggles.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FriendView : View {
    public static FriendView Instance;

    public GameObject ObjCheckFriend;
    public GameObject BtnGetAllRewards;
    public GameObject BtnFindFreind;
    public GameObject BtnTest;
    public InputField InputField;
    public Text DesFriendCount;

 
    public List<FriendViewItem> Items;

    public GameObject RootItemGrid;

    public List<GameObject> StateToggles;
}
