/*
 * Declares a swipe component, listed in Unity's Add Component menu under EasyTouch/Quick Swipe,
 * that holds swipe settings: which phase triggers the action, which direction counts, whether a
 * swipe may start over this object, a simple-action flag and an event field. Every method it
 * declares, including OnEnable, OnDisable and OnDestroy, has an empty body, so none of them reads
 * these settings.
 */
using UnityEngine;

namespace HedgehogTeam.EasyTouch {

[AddComponentMenu("EasyTouch/Quick Swipe")]
public partial class QuickSwipe : QuickBase {
	public enum SwipePhase { InProgress, End }
	/// <summary>
	/// Mixes axis groups (Vertical, Horizontal, two diagonals), eight compass directions, and All,
	/// which is swipeDirection's default.
	/// </summary>
	public enum SwipeDirection { Vertical , Horizontal , DiagonalRight , DiagonalLeft , Up,UpRight,Right,DownRight,Down,DownLeft,Left,UpLeft,All}

	[SerializeField]
	public OnSwipeAction onSwipeAction;
	
	// Swipe Area
	public bool allowSwipeStartOverMe = false;
	
	public SwipePhase actionTriggering = SwipePhase.End;
	public SwipeDirection swipeDirection = SwipeDirection.All;
	
	private float swipeThreshold = 0.1f;

	public bool enableSimpleAction=false;

	public override void OnSwipeUpdate() {
	}

	public override void OnSwipeEnter() {
	}

	public override void OnSwipeExit() {
	}

	public override void OnSwipeBegin() {
	}

	public override void OnSwipeEnd() {
	}

	public override void OnSwipeReset() {
	}

	public override void OnSwipeTouchDown() {
	}

	public override void OnSwipeDrag() {
	}

	public override void OnSwipeHoldEnd() {
	}

	public override void OnSwipeDetected() {
	}

	public override void OnSwipeRecognize() {
	}

	public override void OnDisable() {
	}

	public override void OnSwipeDeactivate() {
	}

	public override void OnSwipeLateUpdate() {
	}

	public override void OnSwipeFixedUpdate() {
	}

	public override void OnSwipeWake() {
	}

	public override void OnSwipeCancelled() {
	}

	public override void OnSwipeIdle() {
	}

	public override void OnSwipeWait() {
	}

	public override void OnSwipeResume() {
	}

	public override void OnSwipeFinalize() {
	}

	public override void OnEnable() {
	}

	private void OnDestroy() {
	}
}

}
