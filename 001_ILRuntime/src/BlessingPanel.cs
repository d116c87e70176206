using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Blessing choice panel of the story game.
/// </summary>
public class BlessingPanel : MonoBehaviour
{
    public CanvasGroup CanvasGroup;
    public List<UiSlot> Items;
    public Transform ObjSelect;
    public Text DesInfo;
    public GameObject BtnSelect;
    public GameObject BtnCloseMask;
}
