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
    private bool _dragging;

    void Awake()
    {
        Instance = this;
    }

    void Update()
    {
        if (Limit || LeanTouch.Fingers.Count != 1)
        {
            _dragging = false;
            return;
        }
        var pos = LeanTouch.Fingers[0].ScreenPosition;
        if (_dragging)
        {
            var camera = Camera.main;
            transform.position += camera.ScreenToWorldPoint(_lastPos) - camera.ScreenToWorldPoint(pos);
        }
        _lastPos = pos;
        _dragging = true;
    }
}
