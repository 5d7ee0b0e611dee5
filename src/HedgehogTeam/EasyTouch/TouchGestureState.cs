/*
 * Holds public per-touch values (finger, tap count, positions, timing, camera, picked objects) and
 * offers one getter per gesture kind; the getters never read these fields.
 */
namespace HedgehogTeam.EasyTouch
{
    public class TouchGestureState
    {
        /// <summary>
        /// Each of the nine getters returns default(TouchData), so every gesture kind yields the
        /// same value.
        /// </summary>
        public TouchData GetTapHandler() { return default(TouchData); }
        public TouchData GetDoubleTapHandler() { return default(TouchData); }
        public TouchData GetLongTapHandler() { return default(TouchData); }
        public TouchData GetSwipeHandler() { return default(TouchData); }
        public TouchData GetDragHandler() { return default(TouchData); }
        public TouchData GetPinchHandler() { return default(TouchData); }
        public TouchData GetTwistHandler() { return default(TouchData); }
        public TouchData GetDropHandler() { return default(TouchData); }
        public TouchData GetUpHandler() { return default(TouchData); }

        #region Fields
        /// <summary>
        /// No code here derives DeltaPosition, Distance or Duration from other fields, so they stay
        /// consistent only if callers set them together.
        /// </summary>
        public int FingerIndex;
        public int TapCount;
        public UnityEngine.Vector2 StartPosition;
        public UnityEngine.Vector2 Position;
        public UnityEngine.Vector2 DeltaPosition;
        public float Distance;
        public float Duration;
        public UnityEngine.Camera GestureCamera;
        public UnityEngine.GameObject PickedObject;
        public bool IsOverGui;
        public bool IsMoving;
        public UnityEngine.GameObject OtherObject;
        #endregion

    }
}
