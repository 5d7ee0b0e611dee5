/*
 * Routes touch gestures, raised as static EasyTouch events, to configurable receivers. Each
 * receiver names a gesture, a target GameObject, a method and a parameter kind. OnEnable
 * subscribes the handlers and OnDisable removes the same set. Each handler filters the receivers
 * list by enable flag, gesture, trigger kind and how the target relates to the owner.
 * SendToReceiver then calls the method by SendMessage, passing a value that GetParameterValue
 * picks from the touch data. The receivers list is shared state read by every handler and changed
 * by AddTrigger, SetTriggerEnable and ReleaseReceiverReferences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

using HedgehogTeam.EasyTouch;

using GestureType = HedgehogTeam.EasyTouch.EasyTouch.DGNCCJINFJC;

namespace HedgehogTeam.EasyTouch
{
    [System.Serializable]
    [AddComponentMenu("EasyTouch/Touch Trigger", 7)]
    public partial class EasyTouchTrigger : MonoBehaviour
    {
		/// <summary>
		/// Object3D receivers are served by TriggerObjectReceivers and ProcessGesture.
		/// TriggerObjectReceivers also requires the touch's picked object to equal the receiver's
		/// gameObject. UI receivers are served by the tap, swipe, touch and drag handlers, which
		/// never look at the picked object.
		/// </summary>
		public enum TriggerKind{Object3D, UI}

		

		/// <summary>
		/// Each member selects one field of the touch data in GetParameterValue; None matches no
		/// case and so yields null. Unity serializes enums by their integer value, so reordering
		/// members changes which parameter stored receivers use.
		/// </summary>
		public enum ReceiverParameter{None,Gesture,Finger_Id,Touch_Count, 
									  Start_Position, Position,Delta_Position,
									  Swipe_Type, Swipe_Length,Swipe_Vector, Delta_Pinch, Twist_Anlge,
									  ActionTime, DeltaTime,PickedObject,PickedUIElement}

	    #region  variable
		/// <summary>
		/// Every handler reads this list without a null check; only AddTrigger creates it when it
		/// is missing.
		/// </summary>
		[SerializeField]		
		public List<EasyTouchReceiver> receivers;

        /// <summary>
        /// Serves Object3D receivers for one gesture. Besides enable, gesture and kind, a
        /// restricted receiver passes when it has no redirect target, or when its gameObject is
        /// null or the owner. An unrestricted receiver passes when it has a redirect target or a
        /// non-null gameObject. Last, gameObject must equal data.PickedObject. Example: a receiver
        /// made by AddTrigger (unrestricted, gameObject = owner) fires only when the owner itself
        /// was picked.
        /// </summary>
        private void TriggerObjectReceivers(GestureType gestureType, TouchData data){
            foreach (EasyTouchReceiver easyTouchReceiver in this.receivers)
            {
                if (easyTouchReceiver.enable && easyTouchReceiver.eventName == gestureType && easyTouchReceiver.triggerType == TriggerKind.Object3D && (((!easyTouchReceiver.otherReceiver || (easyTouchReceiver.otherReceiver && (easyTouchReceiver.gameObject == null || easyTouchReceiver.gameObject == base.gameObject))) && easyTouchReceiver.restricted) || ((easyTouchReceiver.otherReceiver || (!easyTouchReceiver.otherReceiver && easyTouchReceiver.gameObject != null)) && !easyTouchReceiver.restricted)) && easyTouchReceiver.gameObject == data.PickedObject)
                {
                    // If both gameObject and PickedObject are null the test above passes, but
                    // SendToReceiver then returns without sending.
                    this.SendToReceiver(easyTouchReceiver, data);
                }
            }
        }

		/// <summary>
		/// Sends to gameObject, or to gameObjectReceiver when otherReceiver is set.
		/// DontRequireReceiver means a target lacking the named method is skipped without an error.
		/// </summary>
		private void SendToReceiver(EasyTouchTrigger.EasyTouchReceiver receiver, TouchData data){
            // Even a redirected receiver needs a non-null gameObject here, so a null gameObject
            // suppresses delivery in every mode.
            if (receiver.gameObject == null)
            {
                return;
            }
            if (!receiver.otherReceiver)
            {
                receiver.gameObject.SendMessage(receiver.methodName, this.GetParameterValue(receiver, data), SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                if (receiver.gameObjectReceiver == null)
                {
                    return;
                }
                receiver.gameObjectReceiver.SendMessage(receiver.methodName, this.GetParameterValue(receiver, data), SendMessageOptions.DontRequireReceiver);
            }
        }

		/// <summary>
		/// Public entry that fires Object3D receivers for a gesture with no touch data, so every
		/// receiver gets a null parameter. It does not compare against a picked object, unlike
		/// TriggerObjectReceivers.
		/// </summary>
		public void ProcessGesture(GestureType gestureType){
            if (this.HasActiveReceiver(gestureType))
            {
                foreach (EasyTouchReceiver receiver in this.receivers)
                {
                    if (receiver.enable && receiver.triggerType == TriggerKind.Object3D)
                    {
                        bool passes = false;
                        if (receiver.otherReceiver)
                        {
                            // A redirected receiver passes when it is restricted with gameObject
                            // null or the owner, or when it is unrestricted with gameObject set to
                            // some other object.
                            if (((receiver.gameObject == null || receiver.gameObject == base.gameObject) && receiver.restricted) || (receiver.gameObject != null && receiver.gameObject != base.gameObject && !receiver.restricted))
                            {
                                passes = true;
                            }
                        }
                        else if ((!receiver.otherReceiver && receiver.gameObject == null) || (receiver.gameObject != null && receiver.gameObject == base.gameObject))
                        {
                            passes = true;
                        }
                        if (passes && receiver.eventName == gestureType)
                        {
                            this.SendToReceiver(receiver, null);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// A drag that ends with its gesture type reported as Tap is treated as a tap for UI Tap
        /// receivers.
        /// </summary>
        private void HandleDragEndTap(TouchData data){
            if (data.gestureType == GestureType.Tap)
            {
                this.TriggerUITap(data);
            }
        }

		/// <summary>
		/// Returns false and changes nothing when no receiver has the name. Only the first receiver
		/// with a matching name is switched.
		/// </summary>
		public bool SetTriggerEnable(string triggerName, bool isEnabled){
            EasyTouchTrigger.EasyTouchReceiver easyTouchReceiver = this.GetReceiverByName(triggerName);
            if (easyTouchReceiver != null)
            {
                easyTouchReceiver.enable = isEnabled;
                return true;
            }
            return false;
		}

		/// <summary>
		/// An unknown name reads as disabled, which is indistinguishable from a found but disabled
		/// receiver.
		/// </summary>
		public bool GetTriggerEnable(string triggerName){
            EasyTouchTrigger.EasyTouchReceiver easyTouchReceiver = this.GetReceiverByName(triggerName);
            return easyTouchReceiver != null && easyTouchReceiver.enable;
        }

		/// <summary>
		/// The new receiver keeps the class defaults: enabled, Object3D, unrestricted, not
		/// redirected, parameter Gesture and no method name. It points at the owner's GameObject,
		/// so it only acts once methodName is set.
		/// </summary>
		public void AddTrigger(GestureType gestureType){
            if (this.receivers == null)
            {
                this.receivers = new List<EasyTouchReceiver>();
            }
            EasyTouchReceiver easyTouchReceiver = new EasyTouchReceiver();
            easyTouchReceiver.gameObject = base.gameObject;
            easyTouchReceiver.eventName = gestureType;
            this.receivers.Add(easyTouchReceiver);
        }
        #endregion

        #region Monobehaviour callback
		private EasyTouchReceiver GetReceiverByName(string triggerName){
            // Receivers made by AddTrigger all start as "receiver name"; the first one with the
            // name is used.
            return this.FindReceiverByName(triggerName);
		}

		/// <summary>
		/// Subscribed to On_SimpleTap in addition to HandleSimpleTap. A simple tap therefore
		/// reaches UI SimpleTap receivers and also UI Tap receivers.
		/// </summary>
		private void RelaySimpleTap(TouchData data)
        {
            this.TriggerUITap(data);
        }

		/// <summary>
		/// Shares On_Swipe with HandleSwipe: that method serves UI Swipe receivers and this one
		/// serves Object3D Swipe receivers.
		/// </summary>
		private void RelaySwipe(TouchData data)
        {
            this.TriggerObjectReceivers(GestureType.Swipe, data);
        }

		/// <summary>
		/// Same filter as HandleTap, fixed to Tap and UI receivers. Delivery needs a non-null
		/// gameObject, so after SendToReceiver's check the only receivers reached are redirected,
		/// unrestricted ones targeting another object, or non-redirected ones whose gameObject is
		/// the owner.
		/// </summary>
		private void TriggerUITap(TouchData data){
			if (this.HasActiveReceiver(GestureType.Tap))
			{
				foreach (EasyTouchTrigger.EasyTouchReceiver easyTouchReceiver in this.receivers)
				{
					if (easyTouchReceiver.enable && easyTouchReceiver.triggerType == EasyTouchTrigger.TriggerKind.UI)
					{
						bool passes = false;
						if (easyTouchReceiver.otherReceiver)
						{
							// && binds tighter than ||, so this reads (gameObject null and
							// restricted) or (gameObject set, not the owner, and unrestricted).
							if (easyTouchReceiver.gameObject == null && easyTouchReceiver.restricted || (easyTouchReceiver.gameObject != null && easyTouchReceiver.gameObject != base.gameObject && !easyTouchReceiver.restricted))
							{
								passes = true;
							}
						}
						else if (!easyTouchReceiver.otherReceiver && easyTouchReceiver.gameObject == null || (easyTouchReceiver.gameObject != null && easyTouchReceiver.gameObject == base.gameObject))
						{
							passes = true;
						}
						if (passes && easyTouchReceiver.eventName == GestureType.Tap)
						{
							this.SendToReceiver(easyTouchReceiver, data);
						}
					}
				}
			}
        }

		/// <summary>
		/// The HasActiveReceiver check is only an early exit; TriggerObjectReceivers repeats the
		/// enable and gesture tests per receiver.
		/// </summary>
		private void TriggerSwipeStart(TouchData data){
            if (this.HasActiveReceiver(GestureType.SwipeStart))
            {
                this.TriggerObjectReceivers(GestureType.SwipeStart, data);
            }
        }

		/// <summary>
		/// The value that the receiver's parameter names; null for None, or with no touch data.
		/// </summary>
		private object GetParameterValue(EasyTouchReceiver receiver, TouchData data){
			// ProcessGesture passes null, so its receivers always get a null argument whatever
			// their parameter setting.
			if (data == null)
			{
				return null;
			}
			switch (receiver.parameter)
			{
				// Gesture passes the whole touch data object rather than one of its fields.
				case ReceiverParameter.Gesture: return data;
				case ReceiverParameter.Finger_Id: return data.FingerIndex;
				case ReceiverParameter.Touch_Count: return data.TouchCount;
				case ReceiverParameter.Start_Position: return data.StartPosition;
				case ReceiverParameter.Position: return data.Position;
				case ReceiverParameter.Delta_Position: return data.DeltaPosition;
				case ReceiverParameter.Swipe_Type: return data.Swipe;
				case ReceiverParameter.Swipe_Length: return data.Distance;
				case ReceiverParameter.Swipe_Vector: return data.swipeVector;
				case ReceiverParameter.Delta_Pinch: return data.deltaPinch;
				case ReceiverParameter.Twist_Anlge: return data.twistAngle;
				case ReceiverParameter.ActionTime: return data.Duration;
				case ReceiverParameter.DeltaTime: return data.DeltaTime;
				case ReceiverParameter.PickedObject: return data.PickedObject;
				case ReceiverParameter.PickedUIElement: return data.pickedUIElement;
			}
			return null;
		}

		private EasyTouchReceiver FindReceiverByName(string triggerName){
            // string.Compare with two arguments is case-sensitive and culture-aware. List.Find
            // returns null when no name matches.
            return this.receivers.Find((EasyTouchReceiver receiver) => string.Compare(receiver.name, triggerName) == 0);
		}

		/// <summary>
		/// Used as a cheap early exit before the full per-receiver filtering loops.
		/// </summary>
		private bool HasActiveReceiver(GestureType gestureType){
			return this.receivers.Any((EasyTouchReceiver receiver) => receiver.enable && receiver.eventName == gestureType);
		}

		/// <summary>
		/// Removes exactly the delegates SubscribeEvents adds. The events are static, so a handler
		/// left attached would keep firing for a disabled component.
		/// </summary>
		private void OnDisable(){
            this.UnsubscribeEvents();
        }

        private void OnEnable()
        {
            this.SubscribeEvents();
        }

        private void UnsubscribeEvents()
        {
            EasyTouch.On_Tap -= this.HandleTap;
            EasyTouch.On_TapStart -= this.HandleTapStart;
            EasyTouch.On_SimpleTap -= this.HandleSimpleTap;
            EasyTouch.On_DoubleTap -= this.HandleDoubleTap;
            EasyTouch.On_Swipe -= this.HandleSwipe;
            EasyTouch.On_TouchDown -= this.HandleTouchDown;
            EasyTouch.On_TouchUp -= this.HandleTouchUp;
            EasyTouch.On_Drag -= this.HandleDrag;
            EasyTouch.On_DragStart -= this.HandleDragStart;
            EasyTouch.On_Pinch -= this.HandlePinch;
            EasyTouch.On_Twist -= this.HandleTwist;
            EasyTouch.On_SwipeStart -= this.TriggerSwipeStart;
            EasyTouch.On_SimpleTap -= this.RelaySimpleTap;
            EasyTouch.On_Swipe -= this.RelaySwipe;
            EasyTouch.On_DragEnd -= this.HandleDragEnd;
            EasyTouch.On_DragEnd -= this.HandleDragEndTap;
        }

		/// <summary>
		/// Any handler added here needs a matching removal in UnsubscribeEvents. Enabling twice
		/// without a disable in between would attach each handler twice.
		/// </summary>
		private void SubscribeEvents(){
            EasyTouch.On_Tap += this.HandleTap;
            EasyTouch.On_TapStart += this.HandleTapStart;
            EasyTouch.On_SimpleTap += this.HandleSimpleTap;
            EasyTouch.On_DoubleTap += this.HandleDoubleTap;
            EasyTouch.On_Swipe += this.HandleSwipe;
            EasyTouch.On_TouchDown += this.HandleTouchDown;
            EasyTouch.On_TouchUp += this.HandleTouchUp;
            EasyTouch.On_Drag += this.HandleDrag;
            EasyTouch.On_DragStart += this.HandleDragStart;
            EasyTouch.On_Pinch += this.HandlePinch;
            EasyTouch.On_Twist += this.HandleTwist;
            EasyTouch.On_SwipeStart += this.TriggerSwipeStart;
            EasyTouch.On_SimpleTap += this.RelaySimpleTap;
            // Each Swipe event also fires Object3D Swipe receivers through RelaySwipe.
            EasyTouch.On_Swipe += this.RelaySwipe;
            EasyTouch.On_DragEnd += this.HandleDragEnd;
            EasyTouch.On_DragEnd += this.HandleDragEndTap;
        }

        /// <summary>
        /// Serves UI Tap receivers; its filtering matches TriggerUITap, which RelaySimpleTap and
        /// HandleDragEndTap also reach.
        /// </summary>
        private void HandleTap(TouchData data)
        {
            if (this.HasActiveReceiver(GestureType.Tap))
            {
                foreach (EasyTouchTrigger.EasyTouchReceiver easyTouchReceiver in this.receivers)
                {
                    if (easyTouchReceiver.enable && easyTouchReceiver.triggerType == EasyTouchTrigger.TriggerKind.UI)
                    {
                        bool passes = false;
                        if (easyTouchReceiver.otherReceiver)
                        {
                            if (easyTouchReceiver.gameObject == null && easyTouchReceiver.restricted || (easyTouchReceiver.gameObject != null && easyTouchReceiver.gameObject != base.gameObject && !easyTouchReceiver.restricted))
                            {
                                passes = true;
                            }
                        }
                        else if (!easyTouchReceiver.otherReceiver && easyTouchReceiver.gameObject == null || (easyTouchReceiver.gameObject != null && easyTouchReceiver.gameObject == base.gameObject))
                        {
                            passes = true;
                        }
                        if (passes && easyTouchReceiver.eventName == GestureType.Tap)
                        {
                            this.SendToReceiver(easyTouchReceiver, data);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the other handlers this has no HasActiveReceiver gate and no target filter. Every
        /// enabled TapStart receiver is sent to, and SendToReceiver's null gameObject check is the
        /// only remaining guard.
        /// </summary>
        private void HandleTapStart(TouchData data)
        {
            // triggerType is not checked.
            foreach (EasyTouchReceiver easyTouchReceiver in this.receivers)
            {
                if (easyTouchReceiver.enable && easyTouchReceiver.eventName == GestureType.TapStart)
                {
                    this.SendToReceiver(easyTouchReceiver, data);
                }
            }
        }

		/// <summary>
		/// Serves UI SimpleTap receivers with the same owner/target filter as HandleTap.
		/// </summary>
		private void HandleSimpleTap(TouchData data)
		{
			if (this.HasActiveReceiver(GestureType.SimpleTap))
			{
				foreach (EasyTouchTrigger.EasyTouchReceiver easyTouchReceiver in this.receivers)
				{
					if (easyTouchReceiver.enable && easyTouchReceiver.triggerType == EasyTouchTrigger.TriggerKind.UI)
					{
						bool passes = false;
						if (easyTouchReceiver.otherReceiver)
						{
							if (easyTouchReceiver.gameObject == null && easyTouchReceiver.restricted || (easyTouchReceiver.gameObject != null && easyTouchReceiver.gameObject != base.gameObject && !easyTouchReceiver.restricted))
							{
								passes = true;
							}
						}
						else if (!easyTouchReceiver.otherReceiver && easyTouchReceiver.gameObject == null || (easyTouchReceiver.gameObject != null && easyTouchReceiver.gameObject == base.gameObject))
						{
							passes = true;
						}
						if (passes && easyTouchReceiver.eventName == GestureType.SimpleTap)
						{
							this.SendToReceiver(easyTouchReceiver, data);
						}
					}
				}
			}
        }

		/// <summary>
		/// Serves UI DoubleTap receivers; the filter matches HandleTap with the gesture fixed to
		/// DoubleTap.
		/// </summary>
		private void HandleDoubleTap(TouchData data)
		{
			if (this.HasActiveReceiver(GestureType.DoubleTap))
			{
				foreach (EasyTouchTrigger.EasyTouchReceiver easyTouchReceiver in this.receivers)
				{
					if (easyTouchReceiver.enable && easyTouchReceiver.triggerType == EasyTouchTrigger.TriggerKind.UI)
					{
						bool passes = false;
						if (easyTouchReceiver.otherReceiver)
						{
							if (easyTouchReceiver.gameObject == null && easyTouchReceiver.restricted || (easyTouchReceiver.gameObject != null && easyTouchReceiver.gameObject != base.gameObject && !easyTouchReceiver.restricted))
							{
								passes = true;
							}
						}
						else if (!easyTouchReceiver.otherReceiver && easyTouchReceiver.gameObject == null || (easyTouchReceiver.gameObject != null && easyTouchReceiver.gameObject == base.gameObject))
						{
							passes = true;
						}
						if (passes && easyTouchReceiver.eventName == GestureType.DoubleTap)
						{
							this.SendToReceiver(easyTouchReceiver, data);
						}
					}
				}
			}
        }

		/// <summary>
		/// Serves only UI Swipe receivers; Object3D Swipe receivers are served separately by
		/// RelaySwipe.
		/// </summary>
		private void HandleSwipe(TouchData data)
		{
			if (this.HasActiveReceiver(GestureType.Swipe))
			{
				foreach (EasyTouchTrigger.EasyTouchReceiver easyTouchReceiver in this.receivers)
				{
					if (easyTouchReceiver.enable && easyTouchReceiver.triggerType == EasyTouchTrigger.TriggerKind.UI)
					{
						bool passes = false;
						if (easyTouchReceiver.otherReceiver)
						{
							if (easyTouchReceiver.gameObject == null && easyTouchReceiver.restricted || (easyTouchReceiver.gameObject != null && easyTouchReceiver.gameObject != base.gameObject && !easyTouchReceiver.restricted))
							{
								passes = true;
							}
						}
						else if (!easyTouchReceiver.otherReceiver && easyTouchReceiver.gameObject == null || (easyTouchReceiver.gameObject != null && easyTouchReceiver.gameObject == base.gameObject))
						{
							passes = true;
						}
						if (passes && easyTouchReceiver.eventName == GestureType.Swipe)
						{
							this.SendToReceiver(easyTouchReceiver, data);
						}
					}
				}
			}
        }

		/// <summary>
		/// Serves UI TouchDown receivers with the shared owner/target filter.
		/// </summary>
		private void HandleTouchDown(TouchData data)
		{
			if (this.HasActiveReceiver(GestureType.TouchDown))
			{
				foreach (EasyTouchTrigger.EasyTouchReceiver easyTouchReceiver in this.receivers)
				{
					if (easyTouchReceiver.enable && easyTouchReceiver.triggerType == EasyTouchTrigger.TriggerKind.UI)
					{
						bool passes = false;
						if (easyTouchReceiver.otherReceiver)
						{
							if (easyTouchReceiver.gameObject == null && easyTouchReceiver.restricted || (easyTouchReceiver.gameObject != null && easyTouchReceiver.gameObject != base.gameObject && !easyTouchReceiver.restricted))
							{
								passes = true;
							}
						}
						else if (!easyTouchReceiver.otherReceiver && easyTouchReceiver.gameObject == null || (easyTouchReceiver.gameObject != null && easyTouchReceiver.gameObject == base.gameObject))
						{
							passes = true;
						}
						if (passes && easyTouchReceiver.eventName == GestureType.TouchDown)
						{
							this.SendToReceiver(easyTouchReceiver, data);
						}
					}
				}
			}
        }

		/// <summary>
		/// Serves UI TouchUp receivers with the shared owner/target filter.
		/// </summary>
		private void HandleTouchUp(TouchData data)
		{
			if (this.HasActiveReceiver(GestureType.TouchUp))
			{
				foreach (EasyTouchTrigger.EasyTouchReceiver easyTouchReceiver in this.receivers)
				{
					if (easyTouchReceiver.enable && easyTouchReceiver.triggerType == EasyTouchTrigger.TriggerKind.UI)
					{
						bool passes = false;
						if (easyTouchReceiver.otherReceiver)
						{
							if (easyTouchReceiver.gameObject == null && easyTouchReceiver.restricted || (easyTouchReceiver.gameObject != null && easyTouchReceiver.gameObject != base.gameObject && !easyTouchReceiver.restricted))
							{
								passes = true;
							}
						}
						else if (!easyTouchReceiver.otherReceiver && easyTouchReceiver.gameObject == null || (easyTouchReceiver.gameObject != null && easyTouchReceiver.gameObject == base.gameObject))
						{
							passes = true;
						}
						if (passes && easyTouchReceiver.eventName == GestureType.TouchUp)
						{
							this.SendToReceiver(easyTouchReceiver, data);
						}
					}
				}
			}
        }

		/// <summary>
		/// Serves UI Drag receivers with the shared owner/target filter. There is no Object3D route
		/// for Drag among the subscribed handlers.
		/// </summary>
		private void HandleDrag(TouchData data)
		{
			if (this.HasActiveReceiver(GestureType.Drag))
			{
				foreach (EasyTouchTrigger.EasyTouchReceiver easyTouchReceiver in this.receivers)
				{
					if (easyTouchReceiver.enable && easyTouchReceiver.triggerType == EasyTouchTrigger.TriggerKind.UI)
					{
						bool passes = false;
						if (easyTouchReceiver.otherReceiver)
						{
							if (easyTouchReceiver.gameObject == null && easyTouchReceiver.restricted || (easyTouchReceiver.gameObject != null && easyTouchReceiver.gameObject != base.gameObject && !easyTouchReceiver.restricted))
							{
								passes = true;
							}
						}
						else if (!easyTouchReceiver.otherReceiver && easyTouchReceiver.gameObject == null || (easyTouchReceiver.gameObject != null && easyTouchReceiver.gameObject == base.gameObject))
						{
							passes = true;
						}
						if (passes && easyTouchReceiver.eventName == GestureType.Drag)
						{
							this.SendToReceiver(easyTouchReceiver, data);
						}
					}
				}
			}
        }

		/// <summary>
		/// Serves UI DragStart receivers with the shared owner/target filter.
		/// </summary>
		private void HandleDragStart(TouchData data)
		{
			if (this.HasActiveReceiver(GestureType.DragStart))
			{
				foreach (EasyTouchTrigger.EasyTouchReceiver easyTouchReceiver in this.receivers)
				{
					if (easyTouchReceiver.enable && easyTouchReceiver.triggerType == EasyTouchTrigger.TriggerKind.UI)
					{
						bool passes = false;
						if (easyTouchReceiver.otherReceiver)
						{
							if (easyTouchReceiver.gameObject == null && easyTouchReceiver.restricted || (easyTouchReceiver.gameObject != null && easyTouchReceiver.gameObject != base.gameObject && !easyTouchReceiver.restricted))
							{
								passes = true;
							}
						}
						else if (!easyTouchReceiver.otherReceiver && easyTouchReceiver.gameObject == null || (easyTouchReceiver.gameObject != null && easyTouchReceiver.gameObject == base.gameObject))
						{
							passes = true;
						}
						if (passes && easyTouchReceiver.eventName == GestureType.DragStart)
						{
							this.SendToReceiver(easyTouchReceiver, data);
						}
					}
				}
			}
        }

		/// <summary>
		/// Runs when this object is destroyed so other triggers stop redirecting messages to it.
		/// </summary>
		private void OnDestroy()
		{
			this.ReleaseReceiverReferences();
		}

        /// <summary>
        /// Only Object3D Twist receivers are served; no handler sends Twist to UI receivers.
        /// </summary>
        private void HandleTwist(TouchData data)
        {
            this.TriggerObjectReceivers(GestureType.Twist, data);
        }

        /// <summary>
        /// Only Object3D Pinch receivers are served; no handler sends Pinch to UI receivers.
        /// </summary>
        private void HandlePinch(TouchData data)
        {
            this.TriggerObjectReceivers(GestureType.Pinch, data);
        }

		/// <summary>
		/// Shares On_DragEnd with HandleDragEndTap, so a drag end can reach Object3D DragEnd
		/// receivers and UI Tap receivers.
		/// </summary>
		private void HandleDragEnd(TouchData data)
		{
			this.TriggerObjectReceivers(GestureType.DragEnd, data);
		}

		/// <summary>
		/// Scans every loaded EasyTouchTrigger, this one included. Receivers that redirect to this
		/// GameObject are turned back into plain receivers of their own gameObject.
		/// </summary>
		private void ReleaseReceiverReferences(){
			foreach (EasyTouchTrigger easyTouchTrigger in UnityEngine.Object.FindObjectsOfType<EasyTouchTrigger>())
			{
				if (easyTouchTrigger.receivers != null)
				{
					for (int i = 0; i < easyTouchTrigger.receivers.Count; i++)
					{
						if (easyTouchTrigger.receivers[i].otherReceiver && easyTouchTrigger.receivers[i].gameObjectReceiver == base.gameObject)
						{
							easyTouchTrigger.receivers[i].gameObjectReceiver = null;
							easyTouchTrigger.receivers[i].otherReceiver = false;
							// A receiver left with a null gameObject or pointing at its own
							// trigger is marked restricted, which in the Object3D filter limits it
							// to null or owner targets.
							if (easyTouchTrigger.receivers[i].gameObject == null || easyTouchTrigger.receivers[i].gameObject == easyTouchTrigger.gameObject)
							{
								easyTouchTrigger.receivers[i].restricted = true;
							}
						}
					}
				}
			}
        }
        #endregion

		/// <summary>
		/// One routing rule, serialized with its trigger. eventName, triggerType and the enable
		/// flag choose which handler serves it. gameObject, otherReceiver, gameObjectReceiver and
		/// restricted decide whether it passes and where the message goes.
		/// </summary>
		[Serializable]
		public class EasyTouchReceiver
		{
			/// <summary>
			/// Disabled receivers are skipped by every handler and do not count for
			/// HasActiveReceiver.
			/// </summary>
			public bool enable = true;

			public TriggerKind triggerType = TriggerKind.Object3D;

			/// <summary>
			/// Lookup key for SetTriggerEnable and GetTriggerEnable. Receivers made by AddTrigger
			/// share this default until renamed.
			/// </summary>
			public string name = "receiver name";

			/// <summary>
			/// Only meaningful together with otherReceiver and gameObject in the filters.
			/// </summary>
			public bool restricted = false;

			/// <summary>
			/// Object matched against the picked object for Object3D receivers, and the message
			/// target when not redirected. While null, nothing is ever sent.
			/// </summary>
			public GameObject gameObject;

			/// <summary>
			/// When set, messages go to gameObjectReceiver instead, and nothing is sent while that
			/// target is null.
			/// </summary>
			public bool otherReceiver = false;

			/// <summary>
			/// Cleared by ReleaseReceiverReferences when this target object is destroyed.
			/// </summary>
			public GameObject gameObjectReceiver;

			public GestureType eventName = GestureType.Tap;

			/// <summary>
			/// Name handed to SendMessage; a target without such a method is skipped quietly.
			/// </summary>
			public string methodName;

			/// <summary>
			/// Chooses the single argument built by GetParameterValue.
			/// </summary>
			public ReceiverParameter parameter = ReceiverParameter.Gesture;
		}
    }
}
