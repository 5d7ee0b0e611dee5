/*
 * xUnit tests of EasyTouchTrigger's routing: each test raises one of EasyTouch's static gesture
 * delegates with TouchData built by hand and checks what reaches Receiver.OnGesture on the owner
 * or on the cube. xUnit builds a new instance for each test, so the constructor rebuilds the scene
 * every time after clearing what earlier tests left in the shared static host. Add appends a
 * receiver entry aimed at OnGesture. The tests then tune each entry's parameter, enable flag, name
 * or redirect and compare the values received, in order.
 */
using System.Collections.Generic;
using HedgehogTeam.EasyTouch;
using UnityEngine;
using Xunit;
using GestureType = HedgehogTeam.EasyTouch.EasyTouch.DGNCCJINFJC;

public class EasyTouchTriggerTests
{
    /// <summary>
    /// Values are kept in arrival order, so the asserts compare whole sequences.
    /// </summary>
    private class Receiver : MonoBehaviour
    {
        public readonly List<object> got = new List<object>();

        private void OnGesture(object value)
        {
            this.got.Add(value);
        }
    }

    private readonly GameObject owner;
    private readonly Receiver ownerReceiver;
    private readonly EasyTouchTrigger trigger;
    private readonly GameObject cube;
    private readonly Receiver cubeReceiver;

    public EasyTouchTriggerTests()
    {
        // The host's object list is static; Clear destroys the objects that earlier tests left
        // behind, sending their scripts OnDisable and OnDestroy, before the new objects are made.
        Host.Clear();
        this.owner = new GameObject("Owner");
        this.ownerReceiver = this.owner.AddComponent<Receiver>();
        this.cube = new GameObject("Cube");
        this.cubeReceiver = this.cube.AddComponent<Receiver>();
        this.trigger = this.owner.AddComponent<EasyTouchTrigger>();
        this.trigger.receivers = new List<EasyTouchTrigger.EasyTouchReceiver>();
    }

    private EasyTouchTrigger.EasyTouchReceiver Add(GestureType gesture, EasyTouchTrigger.TriggerKind kind, GameObject gameObject)
    {
        EasyTouchTrigger.EasyTouchReceiver receiver = new EasyTouchTrigger.EasyTouchReceiver { eventName = gesture, triggerType = kind, gameObject = gameObject, methodName = "OnGesture" };
        this.trigger.receivers.Add(receiver);
        return receiver;
    }

    [Fact]
    public void TapReachesEnabledUIReceiversOnTheirObjectOrTheirRedirect()
    {
        this.Add(GestureType.Tap, EasyTouchTrigger.TriggerKind.UI, this.owner).parameter = EasyTouchTrigger.ReceiverParameter.Position;
        // This entry's own object is a throwaway: with otherReceiver set, the tap is expected at
        // gameObjectReceiver, the cube, carrying the finger index.
        EasyTouchTrigger.EasyTouchReceiver redirected = this.Add(GestureType.Tap, EasyTouchTrigger.TriggerKind.UI, new GameObject());
        redirected.otherReceiver = true;
        redirected.gameObjectReceiver = this.cube;
        redirected.parameter = EasyTouchTrigger.ReceiverParameter.Finger_Id;
        // The disabled tap entry and the DoubleTap entry must add nothing, so the owner ends up
        // with the position alone.
        this.Add(GestureType.Tap, EasyTouchTrigger.TriggerKind.UI, this.owner).enable = false;
        this.Add(GestureType.DoubleTap, EasyTouchTrigger.TriggerKind.UI, this.owner);
        EasyTouchTrigger.EasyTouchReceiver tapStart = this.Add(GestureType.TapStart, EasyTouchTrigger.TriggerKind.UI, this.cube);
        tapStart.parameter = EasyTouchTrigger.ReceiverParameter.Touch_Count;
        EasyTouchTrigger.EasyTouchReceiver namedTapStart = this.Add(GestureType.TapStart, EasyTouchTrigger.TriggerKind.UI, this.owner);
        namedTapStart.name = "TapStart";
        namedTapStart.enable = false;

        EasyTouch.On_Tap(new TouchData { Position = new Vector2(3f, 4f), FingerIndex = 2 });
        EasyTouch.On_TapStart(new TouchData { TouchCount = 1 });
        // No entry listens for Twist, so this adds nothing to either list.
        EasyTouch.On_Twist(new TouchData { PickedObject = this.owner });
        Assert.Equal(new object[] { new Vector2(3f, 4f) }, this.ownerReceiver.got);
        // Here 2 is the redirected tap's FingerIndex and 1 is the TapStart's TouchCount, in the
        // order the gestures were raised.
        Assert.Equal(new object[] { 2, 1 }, this.cubeReceiver.got);

        this.trigger.enabled = false;
        // The ?. guards the call in case disabling the trigger leaves the tap delegate with no
        // handler.
        EasyTouch.On_Tap?.Invoke(new TouchData());
        Assert.Single(this.ownerReceiver.got);
    }

    [Fact]
    public void ObjectGesturesReachOnlyTheReceiverOfThePickedObject()
    {
        this.Add(GestureType.Pinch, EasyTouchTrigger.TriggerKind.Object3D, this.cube).parameter = EasyTouchTrigger.ReceiverParameter.Delta_Pinch;
        this.Add(GestureType.DragEnd, EasyTouchTrigger.TriggerKind.Object3D, this.cube).parameter = EasyTouchTrigger.ReceiverParameter.PickedObject;
        this.Add(GestureType.SwipeStart, EasyTouchTrigger.TriggerKind.Object3D, this.cube).parameter = EasyTouchTrigger.ReceiverParameter.None;
        this.Add(GestureType.Twist, EasyTouchTrigger.TriggerKind.Object3D, this.cube).parameter = EasyTouchTrigger.ReceiverParameter.Twist_Anlge;

        // The owner is the picked object, so the cube's Object3D entry must stay silent.
        EasyTouch.On_Pinch(new TouchData { PickedObject = this.owner, deltaPinch = 0.5f });
        Assert.Empty(this.cubeReceiver.got);
        EasyTouch.On_Pinch(new TouchData { PickedObject = this.cube, deltaPinch = 0.5f });
        EasyTouch.On_DragEnd(new TouchData { PickedObject = this.cube });
        EasyTouch.On_SwipeStart(new TouchData { PickedObject = this.cube });
        // No entry listens for Swipe, so nothing lands between the null and the 30.
        EasyTouch.On_Swipe(new TouchData { PickedObject = this.cube });
        EasyTouch.On_Twist(new TouchData { PickedObject = this.cube, twistAngle = 30f });
        // Delta_Pinch gives 0.5, PickedObject gives the cube itself, None gives null and
        // Twist_Anlge gives the 30 degrees.
        Assert.Equal(new object[] { 0.5f, this.cube, null, 30f }, this.cubeReceiver.got);
    }

    [Fact]
    public void ProcessGestureSendsNullToTheTriggersOwnReceiversOfThatGesture()
    {
        this.Add(GestureType.Drag, EasyTouchTrigger.TriggerKind.Object3D, this.owner);
        this.Add(GestureType.Drag, EasyTouchTrigger.TriggerKind.Object3D, this.cube);
        this.Add(GestureType.Tap, EasyTouchTrigger.TriggerKind.Object3D, this.owner);
        // Only the Drag entry on the trigger's own object gets a null; the cube's Drag entry and
        // the Tap entry get nothing.
        this.trigger.ProcessGesture(GestureType.Drag);
        Assert.Equal(new object[] { null }, this.ownerReceiver.got);
        Assert.Empty(this.cubeReceiver.got);
    }

    [Fact]
    public void AddedTriggersAreSwitchedAndReadByName()
    {
        // With receivers null, AddTrigger has to build the list itself; entries are added in call
        // order, so index 0 is the Pinch entry.
        this.trigger.receivers = null;
        this.trigger.AddTrigger(GestureType.Pinch);
        this.trigger.AddTrigger(GestureType.Tap);
        EasyTouchTrigger.EasyTouchReceiver added = this.trigger.receivers[0];
        Assert.Same(this.owner, added.gameObject);
        Assert.True(this.trigger.GetTriggerEnable("receiver name"));
        Assert.True(this.trigger.SetTriggerEnable("receiver name", false));
        Assert.False(added.enable);
        Assert.False(this.trigger.GetTriggerEnable("receiver name"));
        // For a name that no entry has, setting reports false and reading gives false.
        Assert.False(this.trigger.SetTriggerEnable("other", true));
        Assert.False(this.trigger.GetTriggerEnable("other"));
    }

    [Fact]
    public void DestroyingARedirectTargetClearsTheRedirect()
    {
        EasyTouchTrigger.EasyTouchReceiver redirected = this.Add(GestureType.Tap, EasyTouchTrigger.TriggerKind.UI, this.owner);
        redirected.otherReceiver = true;
        redirected.gameObjectReceiver = this.cube;
        // Destroy sends OnDestroy only to scripts on the destroyed object, so the cube needs a
        // trigger of its own for the redirect to be cleared.
        this.cube.AddComponent<EasyTouchTrigger>();
        Object.Destroy(this.cube);
        Assert.Null(redirected.gameObjectReceiver);
        Assert.False(redirected.otherReceiver);
        Assert.True(redirected.restricted);
    }
}
