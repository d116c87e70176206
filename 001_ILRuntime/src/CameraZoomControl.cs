using Lean.Touch;
using UnityEngine;

/// <summary>
/// Pinch zoom of the camera it sits on: Zoom is the orthographic size, kept within ZoomMin and
/// ZoomMax.
/// </summary>
public class CameraZoomControl : MonoBehaviour
{
    public float Zoom = 4f;
    public float ZoomMin = 2f;
    public float ZoomMax = 6f;

    private Camera _camera;
    private float _lastDistance;

    void Awake()
    {
        _camera = GetComponent<Camera>();
    }

    /// <summary>
    /// Spreading two fingers apart zooms in, pinching them together zooms out.
    /// </summary>
    void Update()
    {
        var fingers = LeanTouch.Fingers;
        if (fingers.Count < 2)
        {
            _lastDistance = 0f;
        }
        else
        {
            var distance = Vector2.Distance(fingers[0].ScreenPosition, fingers[1].ScreenPosition);
            if (_lastDistance > 0f && distance > 0f)
            {
                Zoom = Mathf.Clamp(Zoom * _lastDistance / distance, ZoomMin, ZoomMax);
            }
            _lastDistance = distance;
        }
        _camera.orthographicSize = Zoom;
    }
}
