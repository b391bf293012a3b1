using System.Collections.Generic;

namespace XMainClient
{
	internal static class XDataPool<T> where T : class
	{
		private static readonly Stack<T> _pool = new Stack<T>();

		public static void Recycle(T data)
		{
			XDataPool<T>._pool.Push(data);
		}
	}
}
