/*
 * Inspector references for the role panel in settings: icon and honor images, nickname, id, level,
 * tip and info texts, experience slider and text, an icon picker with confirm buttons, and several
 * lists.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
public class SettingRole: MonoBehaviour
{
    public Image ImageIcon;
    public Image ImageHonor;
    public Text DesNick;
    public Text DesId;
    public Text DesLv;
    public Text DesTip;
    public Text DesInputTip;
    public Text DesInfo1;
    public Text DesInfo2;
    public Text DesInfo3;
    public Text DesInfo4;
    public Text DesInfo5;
    public Slider SliderExp;
    public Text DesExp;

    public GameObject BtnIcon;
    public GameObject BtnYes;
    public GameObject BtnNo; 
    public GameObject ObjSelectIcon;
    public GameObject ObjPanelSelectIcon;
    public GameObject ObjPanelInfo;
    public InputField InputField;
    /// <summary>
    /// These five lists are assigned separately; nothing in this class keeps their lengths equal or
    /// pairs their entries.
    /// </summary>
    public List<Text> LvRaces;
    public List<Image> ImageRadials;
    public List<GameObject> ObjTipSelect;
    public List<GameObject> BtnOpenRace;
    public List<UiSlot> ItemsIcon;
}
