/*
 * Mutable pair and triple holders: the fields are public and writable, so a tuple can be changed
 * after it is built.
 */
namespace XMainClient
{
	internal class XTuple<T1, T2>
	{
		public T1 Item1;
		public T2 Item2;

		public XTuple(T1 item1, T2 item2)
		{
			this.Item1 = item1;
			this.Item2 = item2;
		}
	}

	internal class XTuple<T1, T2, T3>
	{
		public T1 Item1;
		public T2 Item2;
		public T3 Item3;

		public XTuple(T1 item1, T2 item2, T3 item3)
		{
			this.Item1 = item1;
			this.Item2 = item2;
			this.Item3 = item3;
		}
	}
}
