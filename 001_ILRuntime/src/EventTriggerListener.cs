/*
 * Turns an object's pointer events into optional callbacks for click, down, enter, exit, up and
 * long press. Get reuses or adds the listener and refreshes its cached Selectable on every call.
 * While that Selectable is not interactable, click, down and enter are dropped. A press starts a
 * timer, and Update fires onLongPress once after durationThreshold seconds while the pointer stays
 * down; the click that ends that press is then suppressed.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System;
using UnityEngine.UI;

public class EventTriggerListener : UnityEngine.EventSystems.EventTrigger {

    public Action<GameObject> onClick;
    public Action<GameObject> onDown;
    public Action<GameObject> onEnter;
    public Action<GameObject> onExit;
    public Action<GameObject> onUp;
    public Action<GameObject> onLongPress;
    private GameObject CurGameObj;

    [Tooltip("How long must pointer be down on this object to trigger a long press")]
    public float durationThreshold = 1.0f;
    private bool isPointerDown = false;
    private bool longPressTriggered = false;

    private float timePressStarted = 0;

    private Selectable _selectable;

    public static EventTriggerListener Get(GameObject go) {
        EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
        if (listener == null) listener = go.AddComponent<EventTriggerListener>();
        listener._selectable = go.GetComponent<Selectable>();
        return listener;
    }

    /// <summary>
    /// 检测是否可交互
    /// </summary>
    /// <returns></returns>
    bool CheckInteractable() {
        // An object without a Selectable counts as interactable.
        return _selectable?.interactable ?? true;
    }

    //设置按钮点击
    public void SetClickWithDrag(UnityEngine.Events.UnityAction callback) {
        Button btn = base.gameObject.GetComponent<Button>();
        if (btn == null) {
            btn = base.gameObject.AddComponent<Button>();
        }
        btn.onClick.AddListener(callback);

        EventTriggerListener comp = base.gameObject.GetComponent<EventTriggerListener>();
        if (comp != null) {
            GameObject.Destroy(comp);
        }
    }

    public override void OnPointerClick(PointerEventData eventData) {
        // A long press that already fired swallows the click from the same press.
        if (longPressTriggered) return;
        if (!CheckInteractable())
            return;
        if (onClick != null) onClick(gameObject);
    }

    public override void OnPointerDown(PointerEventData eventData) {
        if (!CheckInteractable())
            return;

        // Reset on each press so an earlier long press does not block this one.
        timePressStarted = Time.time;
        isPointerDown = true;
        longPressTriggered = false;
        if (onDown != null) onDown(gameObject);
    }

    public override void OnPointerEnter(PointerEventData eventData) {
        if(!CheckInteractable())
            return;

        if(onEnter != null) onEnter(gameObject);
    }

    public override void OnPointerExit(PointerEventData eventData) {
        // Leaving the object cancels a pending long press, as lifting the pointer does.
        isPointerDown = false;
        if(onExit != null) onExit(gameObject);
    }

    public override void OnPointerUp(PointerEventData eventData) {
        isPointerDown = false;
        if(onUp != null) onUp(gameObject);
    }

    private void Update() {
        // With no onLongPress nothing is timed. For example, with a threshold of 1.0 and a press
        // at t = 3.0, it fires on the first frame where Time.time exceeds 4.0.
        if (onLongPress is null) return;
        if (!isPointerDown || longPressTriggered) return;
        if (Time.time - timePressStarted > durationThreshold) {
            longPressTriggered = true;
            onLongPress(gameObject);
        }
    }
}
