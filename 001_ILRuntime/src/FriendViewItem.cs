/*
 * One row of the friends list, with a button for each action and separate frames and panels for
 * friend and stranger states. The class sets none of them itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class FriendViewItem : MonoBehaviour {
    public Button BtnDel;

    public Button BtnTip;
    public Button BtnGive;
    public Button BtnAllowFriend;
    public Button BtnAddFriend;
    public Button BtnGetReward;
    public GameObject BtnRequesting;

    public GameObject ObjFrameFriend;
    public GameObject ObjFrameStranger;

    public Image Icon;
    public Text DesName;
    public Text DesLv;
    public Text DesFriend;

    public GameObject PanelFriend;
    public GameObject PanelPanelStranger;
}
