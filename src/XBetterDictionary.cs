using System.Collections.Generic;

namespace XMainClient
{
	/// <summary>
	/// A dictionary made with an initial capacity.
	/// </summary>
	internal class XBetterDictionary<TKey, TValue> : Dictionary<TKey, TValue>
	{
		public XBetterDictionary(int capacity) : base(capacity)
		{
		}
	}
}
