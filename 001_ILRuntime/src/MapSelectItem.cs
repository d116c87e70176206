/*
 * Represents one selectable map slot; Clear empties its icon through ResMgr and blanks the count
 * text.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class MapSelectItem : MonoBehaviour
{
    public Image Frame;
    public Image Icon;
    
    public Text DesCount;

    public void Clear()
    {
        ResMgr.Intance.SetEmpty(Icon);
        DesCount.text = string.Empty;
    }
}
