namespace XUtliPoolLib
{
	/// <summary>
	/// A table's fixed row of values, read from a cell such as "1|100"; the default value holds none.
	/// </summary>
	public struct SeqRef<T>
	{
		private T[] _values;

		public SeqRef(T[] values)
		{
			this._values = values;
		}

		public T this[int index]
		{
			get
			{
				return this._values[index];
			}
		}

		// An empty cell holds no buffer.
		public T[] bufferRef
		{
			get
			{
				return this._values == null || this._values.Length == 0 ? null : this._values;
			}
		}
	}
}
