// Stand-in for the rest of the EasyTouch asset and the touch screen: a run raises a gesture by
// invoking one of the static handlers with a TouchData. Nothing here reads real touches.
using System;
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    public class EasyTouch
    {
        public enum DGNCCJINFJC { Tap, SimpleTap, DoubleTap, Swipe, SwipeStart, TouchDown, TouchUp, Drag, DragStart, DragEnd, Pinch, Twist, TapStart }

        public enum GestureDirection { }

        /// <summary>
        /// SwipeDirection has no members in this stub, unlike EasyTouch's, which names directions
        /// such as Left, Right, Up and Down.
        /// </summary>
        public enum SwipeDirection { }

        /// <summary>
        /// These handlers are plain static fields that any code can invoke here, unlike EasyTouch,
        /// where they are events raised only by EasyTouch.
        /// </summary>
        public static Action<TouchData> On_Tap;
        public static Action<TouchData> On_TapStart;
        public static Action<TouchData> On_SimpleTap;
        public static Action<TouchData> On_DoubleTap;
        public static Action<TouchData> On_Swipe;
        public static Action<TouchData> On_SwipeStart;
        public static Action<TouchData> On_TouchDown;
        public static Action<TouchData> On_TouchUp;
        public static Action<TouchData> On_Drag;
        public static Action<TouchData> On_DragStart;
        public static Action<TouchData> On_DragEnd;
        public static Action<TouchData> On_Pinch;
        public static Action<TouchData> On_Twist;
    }

    /// <summary>
    /// One gesture as the handlers hand it on: the gesture's own state and what it measured.
    /// </summary>
    public class TouchData : Gesture
    {
        public EasyTouch.DGNCCJINFJC gestureType;
        public Vector2 swipeVector;
        public float deltaPinch;
        public float twistAngle;
        public GameObject pickedUIElement;
    }

    public class QuickBase : MonoBehaviour
    {
        public virtual void OnEnable() { }
        public virtual void OnDisable() { }
        public virtual void OnSwipeUpdate() { }
        public virtual void OnSwipeEnter() { }
        public virtual void OnSwipeExit() { }
        public virtual void OnSwipeBegin() { }
        public virtual void OnSwipeEnd() { }
        public virtual void OnSwipeReset() { }
        public virtual void OnSwipeTouchDown() { }
        public virtual void OnSwipeDrag() { }
        public virtual void OnSwipeHoldEnd() { }
        public virtual void OnSwipeDetected() { }
        public virtual void OnSwipeRecognize() { }
        public virtual void OnSwipeDeactivate() { }
        public virtual void OnSwipeLateUpdate() { }
        public virtual void OnSwipeFixedUpdate() { }
        public virtual void OnSwipeWake() { }
        public virtual void OnSwipeCancelled() { }
        public virtual void OnSwipeIdle() { }
        public virtual void OnSwipeWait() { }
        public virtual void OnSwipeResume() { }
        public virtual void OnSwipeFinalize() { }
    }

    [Serializable]
    public class OnSwipeAction
    {
    }

    [Serializable]
    public class OnTwistAction
    {
    }
}
