/*
 * Declares the settings of a twist-gesture component that appears in the Unity component menu: an
 * event field, the gesture phase and rotation direction chosen from its two nested enums, a
 * private angle and two flags.
 */
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    [AddComponentMenu("EasyTouch/Quick Twist")]
    public partial class QuickTwist : QuickBase
    {
        [SerializeField]
        public OnTwistAction onTwistAction;

        public bool isGestureOnMe;

        public TwistState actionTriggering;

        public TwistDirection rotationDirection;

        private float twistAngle;

        public bool enableSimpleAction;

        public enum TwistState
        {
            InProgress,
            End,
        }

        public enum TwistDirection
        {
            All,
            Clockwise,
            Counterclockwise,
        }
    }
}
