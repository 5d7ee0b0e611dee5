namespace Core
{
	/// <summary>
	/// Holds a hidden string; the value is kept opaque.
	/// </summary>
	public static class EHHBLDCFIDC
	{
		public static readonly string HMLIEAHKNMA = "9c41e7d2";
	}
}
