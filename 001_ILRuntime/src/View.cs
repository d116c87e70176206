/*
 * Base for UI views holding frame, back button and mask references. Subclasses overriding Start
 * must call base.Start to keep the CanvasGroup fallback.
 */
using UnityEngine;
using UnityEngine.UI;

public class View : MonoBehaviour
{
    public bool NeedWindowAni = false;
    public GameObject Frame;
    public GameObject BtnBack;
    public Image MaskBg;
    public CanvasGroup ViewCanvasGroup;

    public virtual void Start()
    {
        if (ViewCanvasGroup == null)
        {
            ViewCanvasGroup = this.GetComponent<CanvasGroup>();
        }
    }
}
