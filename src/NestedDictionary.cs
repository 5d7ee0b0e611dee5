/*
 * Two-level dictionary whose indexer adds an empty inner dictionary for a missing outer key, while
 * HasNestedEntry checks both levels without adding anything.
 */
using System.Collections.Generic;

public class NestedDictionary<TOuterKey, TInnerKey, TValue> : Dictionary<TOuterKey, Dictionary<TInnerKey, TValue>>
{
	public bool HasNestedEntry(TOuterKey outerKey, TInnerKey innerKey)
	{
		Dictionary<TInnerKey, TValue> inner;
		return this.TryGetValue(outerKey, out inner) && inner.ContainsKey(innerKey);
	}

	/// <summary>
	/// Hides the base indexer only for calls made through this type; a Dictionary-typed reference
	/// still uses the base indexer, which throws on a missing key.
	/// </summary>
	public new Dictionary<TInnerKey, TValue> this[TOuterKey key]
	{
		get
		{
			Dictionary<TInnerKey, TValue> inner;
			if (!this.TryGetValue(key, out inner))
			{
				inner = new Dictionary<TInnerKey, TValue>();
				this.Add(key, inner);
			}
			return inner;
		}
	}
}
