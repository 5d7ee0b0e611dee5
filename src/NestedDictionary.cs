using System.Collections.Generic;

public class NestedDictionary<TOuterKey, TInnerKey, TValue> : Dictionary<TOuterKey, Dictionary<TInnerKey, TValue>>
{
	public bool HasNestedEntry(TOuterKey outerKey, TInnerKey innerKey)
	{
		return false;
	}

	/// <summary>
	/// Hides the base indexer; calls through a base-typed reference bypass it.
	/// </summary>
	public new Dictionary<TInnerKey, TValue> this[TOuterKey key]
	{
		get
		{
			return null;
		}
	}
}
