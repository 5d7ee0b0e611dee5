/*
 * Holds one gesture's data: timing, movement, touch count, phase and two direction values added to
 * the inherited touch state, with no logic of its own.
 */
namespace HedgehogTeam.EasyTouch {
	using UnityEngine;

	public class Gesture : TouchGestureState {

 		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x40")]
		public float DeltaTime;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x44")]
		public UnityEngine.Vector2 DeltaPosition2; 
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x4C")]
		public int TouchCount; 
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
		public UnityEngine.TouchPhase Phase; 
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x54")]
		public EasyTouch.GestureDirection Kind;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x58")]
		public EasyTouch.SwipeDirection Swipe;
		 
		[Il2CppDummyDll.AddressAttribute(RVA = "0x20CF6C", Offset = "0x20CF6C", VA = "0x20CF6C")]
		public Gesture() { }
    }
}
