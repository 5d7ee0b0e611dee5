/*
 * Unity component that only declares fields: an Animation reference, name lists and flags, and a
 * private index, with no behaviour of its own.
 */
using UnityEngine;

public class AnimationButtons : MonoBehaviour
{
	public Animation characterAnimation;
	public string[] hiddenAnimsList;
	public string[] animsWithParticles;
	public bool revertToIdleAfterAnim;
	public string idleAnimName;
	public bool useHiddenAnimsList;
	public int horizontalButtonOffset;
	private int currentIndex;
}
