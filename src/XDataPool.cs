using System;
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

		// A recycled instance, or a new one when none is left; the caller readies it.
		public static T GetData()
		{
			return XDataPool<T>._pool.Count > 0 ? XDataPool<T>._pool.Pop() : Activator.CreateInstance<T>();
		}
	}
}
