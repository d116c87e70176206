/*
 * Drop target that logs each drop through the error log; pointer enter and exit are implemented
 * but do nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class testwbx2 : MonoBehaviour, IDropHandler, IPointerEnterHandler, IPointerExitHandler
{
    public Transform target;
    public System.Action Go;

    public float smothing = 5;
   

    public void OnDrop(PointerEventData eventData)
    {
        Debug.LogError("OnDrop");

    }


    public void OnPointerEnter(PointerEventData eventData)
    {
    }

    public void OnPointerExit(PointerEventData eventData)
    {
    }
}
