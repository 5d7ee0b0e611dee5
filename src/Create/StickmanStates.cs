/*
 * Four enums, each with a single member whose value is zero.
 */
namespace Create
{
	public enum ANIGLJCMGDK
	{
		GAIELOCCAPJ
	}

	public enum AKNGINCGMJF
	{
		EJCLIEMAFCK
	}

	public enum ACPGJHNFKFI
	{
		LLLHIMGJPEA
	}

	public enum CHPGEMDEODP
	{
		BIGPPMJDPDL
	}
}
