namespace Core
{
	/// <summary>
	/// Holds a hidden string; the value is kept opaque.
	/// </summary>
	public static class AGHAPLONDLP
	{
		public static readonly string GJEMJIIIEJE = "d73c2a69";
	}
}
