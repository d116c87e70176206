/*
 * Applies the order field once in Start. UI objects get their own Canvas that overrides sorting,
 * and other objects have the order set on each renderer beneath them.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetRednerQ : MonoBehaviour
{
    public int order;
    public bool NeedAddRayCast;
    public bool isUI = true;
    void Start()
    {
        if(isUI)
        {
            Canvas tempCanvas = GetComponent<Canvas>();
            if (tempCanvas == null)
            {
                tempCanvas = gameObject.AddComponent<Canvas>();
            }
            // Without overrideSorting a nested Canvas keeps its parent's order, so sortingOrder
            // would have no effect.
            tempCanvas.overrideSorting = true;
            tempCanvas.sortingOrder = order;
            if (NeedAddRayCast)
            {
                // A nested Canvas needs its own GraphicRaycaster for its graphics to receive
                // clicks.
                gameObject.AddComponent<GraphicRaycaster>();
            }
        }
        else
        { 
            // Only active renderers present at Start are covered; renderers added later keep their
            // own order.
            Renderer[] Renderers = GetComponentsInChildren<Renderer>();
            foreach (var renderer in Renderers)
            {
                renderer.sortingOrder = order;
            }
        }
    }
}
