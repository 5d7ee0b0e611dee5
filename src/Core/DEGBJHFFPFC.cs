namespace Core
{
	/// <summary>
	/// Holds a hidden string; the value is kept opaque.
	/// </summary>
	public static class DEGBJHFFPFC
	{
		public static readonly string KKLGLHBLEHN = "5fa08b3e";
	}
}
