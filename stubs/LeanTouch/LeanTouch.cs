// Stand-in for Lean Touch 1.x (input, not rebuilt): a LeanTouch component in the scene turns the
// pointer of UnityEngine.Input into a finger each frame and raises the finger events; LeanSelect
// selects the selectable nearest the finger, and a selectable tells the LeanSelectableBehaviour
// components on its object. Fingers touch the world (map, battle field): the UI takes its clicks
// through the touch-screen stand-in, so a finger is never over it.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Lean.Touch
{
    public class LeanFinger
    {
        public float Age;
        public int TapCount;
        public bool StartedOverGui;
        public Vector2 ScreenPosition;
        internal bool m_Up;

        public bool IsOverGui { get { return false; } }

        /// <summary>The world point under the finger, distance in front of the camera (Camera.main when none).</summary>
        public Vector3 GetWorldPosition(float distance, Camera camera = null)
        {
            if (camera == null) camera = Camera.main;
            return camera.ScreenToWorldPoint(new Vector3(ScreenPosition.x, ScreenPosition.y, distance));
        }
    }

    public class LeanTouch : MonoBehaviour
    {
        /// <summary>A finger lifted within this many seconds of going down is a tap, and a tap this
        /// soon after the last one adds to its TapCount.</summary>
        public const float TapThreshold = 0.2f;

        /// <summary>The fingers down, and for the frame it lifts, the finger that lifts.</summary>
        public static List<LeanFinger> Fingers = new List<LeanFinger>();

        public static event Action<LeanFinger> OnFingerDown;
        public static event Action<LeanFinger> OnFingerUp;
        public static event Action<LeanFinger> OnFingerTap;

        static int s_Frame = -1;
        static float s_LastTap = float.NegativeInfinity;
        static int s_TapCount;

        void Update()
        {
            if (s_Frame == Time.frameCount) return;
            s_Frame = Time.frameCount;
            Fingers.RemoveAll(f => f.m_Up);
            var finger = Fingers.Count > 0 ? Fingers[0] : null;
            if (finger == null)
            {
                if (!Input.GetMouseButtonDown(0)) return;
                finger = new LeanFinger { ScreenPosition = Input.mousePosition };
                finger.StartedOverGui = finger.IsOverGui;
                Fingers.Add(finger);
                OnFingerDown?.Invoke(finger);
            }
            else
            {
                finger.Age += Time.deltaTime;
                finger.ScreenPosition = Input.mousePosition;
            }
            if (Input.GetMouseButton(0) && !Input.GetMouseButtonUp(0)) return;
            bool tap = finger.Age <= TapThreshold;
            if (tap) finger.TapCount = s_TapCount = Time.time - finger.Age - s_LastTap <= TapThreshold ? s_TapCount + 1 : 1;
            finger.m_Up = true;
            LeanSelectable.FingerUp(finger);
            OnFingerUp?.Invoke(finger);
            if (tap)
            {
                s_LastTap = Time.time;
                OnFingerTap?.Invoke(finger);
            }
        }
    }

    public class LeanSelectable : MonoBehaviour
    {
        static readonly List<LeanSelectable> s_Selected = new List<LeanSelectable>();

        /// <summary>The finger holding the selection; null once it lifts.</summary>
        public LeanFinger SelectingFinger;

        public bool IsSelected { get; private set; }

        public void Select(LeanFinger finger)
        {
            IsSelected = true;
            SelectingFinger = finger;
            if (!s_Selected.Contains(this)) s_Selected.Add(this);
            foreach (var b in GetComponents<LeanSelectableBehaviour>())
                if (b.isActiveAndEnabled) b.OnSelect(finger);
        }

        public void Deselect()
        {
            if (!IsSelected) return;
            IsSelected = false;
            SelectingFinger = null;
            s_Selected.Remove(this);
            foreach (var b in GetComponents<LeanSelectableBehaviour>())
                if (b.isActiveAndEnabled) b.OnDeselect();
        }

        /// <summary>Runs before LeanTouch.OnFingerUp, so behaviours hear the finger lift before any deselection.</summary>
        internal static void FingerUp(LeanFinger finger)
        {
            s_Selected.RemoveAll(s => s == null);
            foreach (var s in s_Selected.ToArray())
            {
                if (s.SelectingFinger != finger) continue;
                foreach (var b in s.GetComponents<LeanSelectableBehaviour>())
                    if (b.isActiveAndEnabled) b.OnSelectUp(finger);
                s.SelectingFinger = null;
            }
        }
    }

    /// <summary>Base of the components that act when the selectable on their object is selected.</summary>
    public abstract class LeanSelectableBehaviour : MonoBehaviour
    {
        protected internal virtual void OnSelect(LeanFinger finger) { }

        protected internal virtual void OnSelectUp(LeanFinger finger) { }

        protected internal virtual void OnDeselect() { }
    }

    public class LeanSelect : MonoBehaviour
    {
        /// <summary>How far from the finger's world point (in world units, half a map cell) an object can be selected.</summary>
        public const float Radius = 0.5f;

        public LeanSelectable CurrentSelectable;

        /// <summary>Selects the selectable nearest the finger, deselecting the current one; with none
        /// in reach, nothing is selected. An object with a LeanSelectableBehaviour and no
        /// LeanSelectable gets one, as Unity's RequireComponent would have added.</summary>
        public void Select(LeanFinger finger)
        {
            MonoBehaviour nearest = null;
            var camera = Camera.main;
            if (camera != null)
            {
                Vector2 point = finger.GetWorldPosition(0f, camera);
                float best = Radius;
                foreach (var b in FindObjectsOfType<MonoBehaviour>())
                {
                    if (!(b is LeanSelectable || b is LeanSelectableBehaviour) || !b.enabled) continue;
                    float d = ((Vector2)b.transform.position - point).magnitude;
                    if (d <= best) { best = d; nearest = b; }
                }
            }
            var found = nearest == null ? null : nearest.GetComponent<LeanSelectable>() ?? nearest.gameObject.AddComponent<LeanSelectable>();
            if (CurrentSelectable != null && CurrentSelectable != found) CurrentSelectable.Deselect();
            CurrentSelectable = found;
            if (found != null) found.Select(finger);
        }
    }
}
