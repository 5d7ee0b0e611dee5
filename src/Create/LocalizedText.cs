namespace Create
{
	/// <summary>
	/// Hidden text entries, kept opaque.
	/// </summary>
	public enum LocalizedText
	{
		AMCFOGPBNEF,
		KPOLOEOJHLE,
		JCLMOIAPLIG
	}
}
