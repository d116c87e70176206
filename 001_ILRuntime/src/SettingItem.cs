/*
 * Holds public references to UI Text, Image and GameObject elements, which Unity lets you assign
 * in the Inspector; it defines no methods or behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingItem : MonoBehaviour {

    public Text DesNick;
    public Text DesInGame;
    public Image ImageRace;
    public GameObject BtnDel;

    public GameObject BtnCancelChange;
    public GameObject BtnGoChange;

    public GameObject BtnCancelDelSave;
    public GameObject BtnGoDelSave;

    public GameObject BtnCancelNewGame;
    public GameObject BtnGoNewGame;

    /// <summary>
    /// These panel fields are plain references, and nothing here switches which panel is active.
    /// </summary>
    public GameObject PanelHaveGame;

    public GameObject PanelDel;

    public GameObject PanelEmpty;

    public GameObject PanelChangeSave;
    public GameObject GridPanelEmptyBtn;


}
