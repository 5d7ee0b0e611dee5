/*
 * An empty serializable class with no fields or behavior.
 */
namespace BlinksImageSequence
{
	[System.Serializable]
	public class BlinkImageSequenceEye
	{
	}
}
