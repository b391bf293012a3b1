/*
 * Declares a pair type that sorts by its first field only, and a plain record of an attribute ID,
 * a value, two float timers and two int counters.
 */
namespace XMainClient
{
	using UnityEngine;
	using XUtliPoolLib;
	using TALNEVEX;
	using EntityAttributesUpdate = TALNEVEX.EntityAttributesUpdate;
	
	internal struct XOrderData<T1, T2> : System.IComparable<XOrderData<T1, T2>> where T1 : System.IComparable
	{
		public T1	x;
		public T2	y;

		public int CompareTo(XOrderData<T1, T2> other)
		{
			// The field y is ignored, so pairs with equal x compare as 0.
			return this.x.CompareTo(other.x);
		}
	}
	
	internal class DotTimeInfo
	{
		public XAttributeDefine attrID;
		public double attrValue;
		public float interval;
		public float timeleft;
		public int totalCount;
		public int tickCount;
	}
}
