// Stand-in for the Lean Touch plug-in: a component placed in the scene that reads the engine's
// one touch each frame and raises the static finger events (down, set, drag, up, tap) and the
// drag events with the frame's delta in pixels. Events that the game leaves empty are declared
// but not raised.
using System;
using UnityEngine;

namespace Lean
{
    public class LeanFinger
    {
        public Vector2 StartScreenPosition, LastScreenPosition, ScreenPosition;
        public float Age;

        public Vector2 DeltaScreenPosition { get { return ScreenPosition - LastScreenPosition; } }
    }

    public class LeanTouch : MonoBehaviour
    {
        public static event Action<LeanFinger> OnFingerDown, OnFingerSet, OnFingerUp, OnFingerDrag, OnFingerTap,
            OnFingerSwipe, OnFingerHeldDown, OnFingerHeldSet, OnFingerHeldUp;
        public static event Action<int> OnMultiTap;
        public static event Action<Vector2> OnDrag, OnSoloDrag, OnMultiDrag;
        public static event Action<float> OnPinch, OnTwistDegrees, OnTwistRadians;

        // A tap is a press no longer than TapThreshold seconds that moved less than
        // TapMovement pixels.
        public float TapThreshold = 0.2f;
        public float TapMovement = 10f;

        LeanFinger finger;

        void Update()
        {
            if (Input.GetMouseButton(0))
            {
                Vector2 position = Input.mousePosition;
                if (finger == null)
                {
                    finger = new LeanFinger { StartScreenPosition = position, LastScreenPosition = position, ScreenPosition = position };
                    OnFingerDown?.Invoke(finger);
                }
                else
                {
                    finger.Age += Time.deltaTime;
                    finger.LastScreenPosition = finger.ScreenPosition;
                    finger.ScreenPosition = position;
                }
                OnFingerSet?.Invoke(finger);
                Vector2 delta = finger.DeltaScreenPosition;
                if (delta.x != 0f || delta.y != 0f)
                {
                    OnFingerDrag?.Invoke(finger);
                    OnDrag?.Invoke(delta);
                    OnSoloDrag?.Invoke(delta);
                }
            }
            else if (finger != null)
            {
                finger.LastScreenPosition = finger.ScreenPosition;
                OnFingerUp?.Invoke(finger);
                if (finger.Age <= TapThreshold && (finger.ScreenPosition - finger.StartScreenPosition).magnitude < TapMovement)
                    OnFingerTap?.Invoke(finger);
                finger = null;
            }
        }
    }
}
