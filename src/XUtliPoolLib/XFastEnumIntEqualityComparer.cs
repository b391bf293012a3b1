/*
 * Converts an enum value to int through IConvertible.ToInt32 with no format provider.
 */
using System;

namespace XUtliPoolLib
{
	public static class XFastEnumIntEqualityComparer<TEnum> where TEnum : struct, IConvertible
	{
		public static int ToInt(TEnum en)
		{
			return en.ToInt32(null);
		}
	}
}
