/*
 * Touch selector for the fight grid built on LeanSelect, reachable through Instance. While enabled
 * it listens for finger down and up. A down is ignored when it began over the GUI or when another
 * finger is already selecting. An up deselects the current selectable if it belongs to that finger
 * or to no finger.
 */
using Lean.Touch;
using UnityEngine;

//*游戏内回合点击脚本
public class FightSelectMgr : LeanSelect {

    public static FightSelectMgr Instance;

    [Tooltip("Ignore fingers with StartedOverGui?")]
    public bool IgnoreGuiFingers = true;

    public void Awake() {
        Instance = this;
    }

    protected virtual void OnEnable() {
        LeanTouch.OnFingerDown += FingerDown;
        LeanTouch.OnFingerUp += FingerUp;
    }

    protected virtual void OnDisable() {
        LeanTouch.OnFingerDown -= FingerDown;
        LeanTouch.OnFingerUp -= FingerUp;
    }

    private void FingerDown(LeanFinger finger) {

        if (IgnoreGuiFingers && finger.StartedOverGui)
            return;

        if (CurrentSelectable != null && CurrentSelectable.SelectingFinger != null)
            return;

        Select(finger);
    }

    private void FingerUp(LeanFinger finger) {
        if (CurrentSelectable != null) {
            if (CurrentSelectable.SelectingFinger == finger || CurrentSelectable.SelectingFinger == null)
                CurrentSelectable.Deselect();
        }
    }
}
