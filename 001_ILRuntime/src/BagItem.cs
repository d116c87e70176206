using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One bag cell; BagItemData fills it and sets HaveData.
/// </summary>
public class BagItem : MonoBehaviour
{
    public bool HaveData;
    public Image Frame;
    public Image Rare;
    public Image Type;
    public Image Icon;
    public List<GameObject> Stars;
    public Text DesName;
    public Text DesCount;
}
