/*
 * Unity component holding Inspector-assigned blink eyes, a maximum interval, and elapsed and
 * next-interval timing state.
 */
using UnityEngine;

namespace BlinksImageSequence
{
	public class BlinksImageSequenceController : MonoBehaviour
	{
		[SerializeField]
		private BlinkImageSequenceEye[] _blinks;

		[SerializeField]
		private float _maxInterval;

		private float _elapsed;

		private float _nextInterval;
	}
}
