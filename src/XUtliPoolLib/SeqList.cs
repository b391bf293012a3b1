using System.Collections.Generic;

namespace XUtliPoolLib
{
	/// <summary>
	/// A list of rows of Dim values each, read from a table cell such as "1=10|2=20".
	/// </summary>
	public class SeqList<T>
	{
		private readonly List<T> _values = new List<T>();

		public SeqList(short dim = 2)
		{
			this.Dim = dim;
		}

		public short Dim { get; private set; }

		public int Count
		{
			get
			{
				return this._values.Count / this.Dim;
			}
		}

		public T this[int index, int dim]
		{
			get
			{
				return this._values[index * this.Dim + dim];
			}
			set
			{
				this._values[index * this.Dim + dim] = value;
			}
		}

		public void Append(params T[] row)
		{
			this._values.AddRange(row);
		}
	}

	/// <summary>
	/// A table's read-only SeqList; the default value holds no rows.
	/// </summary>
	public struct SeqListRef<T>
	{
		private SeqList<T> _list;

		public SeqListRef(SeqList<T> list)
		{
			this._list = list;
		}

		public int Count
		{
			get
			{
				return this._list == null ? 0 : this._list.Count;
			}
		}

		public T this[int index, int dim]
		{
			get
			{
				return this._list[index, dim];
			}
		}

		public int count
		{
			get
			{
				return this.Count;
			}
		}

		public T this[uint index, uint dim]
		{
			get
			{
				return this._list[(int)index, (int)dim];
			}
		}
	}
}
