/*
 * A reusable item slot whose Clear resets each assigned part to an empty state. Images are emptied
 * through ResMgr, the texts are blanked, the slider is zeroed and hidden, and the canvas group is
 * made fully transparent. Each optional field is null-checked, so a prefab can leave it
 * unassigned.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UiSlot : MonoBehaviour
{
    public Image ImageFrame;
    public Image ImageIcon;
    public Image ImageIcon2;
    public Image ImageType;
    public CanvasGroup CanvasGroup;
    public Text DesCount;
    public TextMeshProUGUI DesCountTextPro;
    public Text DesName;
    public Toggle Toggle;
    public Slider Slider;
    public ParticleSystem ParticleSystem;
    public List<Image> IconList;

    public void Clear()
    {
        if (ImageFrame != null)
        {
            ResMgr.Intance.SetEmpty(ImageFrame);
        }

        if (ImageIcon != null)
        {
            ResMgr.Intance.SetEmpty(ImageIcon);
        }

        if (ImageType != null)
        {
            ResMgr.Intance.SetEmpty(ImageType);
        }

        if (DesCount != null)
        {
            DesCount.text = string.Empty;
        }

        if (DesName != null)
        {
            DesName.text = string.Empty;
        }

        if (DesCountTextPro != null)
        {
            DesCountTextPro.text = string.Empty;
        }

        if (Slider != null)
        {
            Slider.value = 0f;
            Slider.gameObject.SetActive(false);
        }

        if (CanvasGroup != null)
        {
            // An alpha of 0 means a later fade, such as the one in TreasureView.GoDropAniLittle,
            // starts from invisible.
            CanvasGroup.alpha = 0f;
        }

        if (ImageIcon2 != null)
        {
            ResMgr.Intance.SetEmpty(ImageIcon2);
        }

        // IconList is not null-checked, so it must be assigned. An empty list is fine. Each icon
        // is emptied and then hidden.
        foreach (var icon in IconList)
        {
            ResMgr.Intance.SetEmpty(icon);
            icon.gameObject.SetActive(false);
        }
    }
}
