/*
 * Settings view root: tab and close buttons, email and role tip markers, and the five sub-panel
 * components declared next to it.
 */
using UnityEngine;
using TMPro;

public class SettingView : View
{
    /// <summary>
    /// Static reference; nothing in this class assigns it, so it stays null until set.
    /// </summary>
    public static SettingView Instance;
    public GameObject BtnClose;
    public GameObject BtnRole;

    public GameObject BtnFeedback;
    public GameObject BtnInfo;
    public GameObject BtnEmail;
    public GameObject BtnSetting;
    public GameObject ObjTipEmail;
    public GameObject ObjTipRole;

    public SettingInfo SettingInfo;
    public SettingRole SettingRole;
    public SettingEmail SettingEmail;
    public SettingFeedBack SettingFeedBack;
    public SettingSubView SettingSubView;
}
