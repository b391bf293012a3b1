using System.Collections.Generic;

namespace XMainClient
{
	/// <summary>
	/// Value type: Init must be called on the stored copy, as for XEquipStuntInfo.
	/// </summary>
	internal struct XEquipAuthenticInfo
	{
		public List<XAuthenticTuple> RandAttr;

		// The power the random attributes give.
		public uint PPT;

		public void Init()
		{
			if (this.RandAttr == null)
			{
				this.RandAttr = new List<XAuthenticTuple>();
			}
			else
			{
				this.RandAttr.Clear();
			}
			this.PPT = 0u;
		}
	}
}
