using Lean.Touch;
using UnityEngine;

/// <summary>
/// Drags the adventure view with one finger: moves this object by the finger's movement in the
/// world, unless Limit is set.
/// </summary>
public class DragCamera : MonoBehaviour
{
    public static DragCamera Instance;
    public bool Limit;

    private Vector2 _lastPos;
    private LeanFinger _finger;

    void Awake()
    {
        Instance = this;
    }

    void Update()
    {
        if (Limit || LeanTouch.Fingers.Count != 1)
        {
            _finger = null;
            return;
        }
        // Only the finger seen last frame drags: a new finger, or one that went down while this
        // was switched off, starts from where it is.
        var finger = LeanTouch.Fingers[0];
        var pos = finger.ScreenPosition;
        if (_finger == finger)
        {
            var camera = Camera.main;
            transform.position += camera.ScreenToWorldPoint(_lastPos) - camera.ScreenToWorldPoint(pos);
        }
        _lastPos = pos;
        _finger = finger;
    }
}
