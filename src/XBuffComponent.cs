using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The buffs an entity carries.
	/// </summary>
	internal class XBuffComponent : XComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XBuffComponent");

		private readonly List<XBuff> _buffs = new List<XBuff>();

		public override uint ID
		{
			get
			{
				return XBuffComponent.uuID;
			}
		}

		public XBuff GetBuffByID(int buffID)
		{
			for (int i = 0; i < this._buffs.Count; i++)
			{
				if (this._buffs[i].BuffInfo.BuffID == buffID)
				{
					return this._buffs[i];
				}
			}
			return null;
		}

		public bool IsBuffStateOn(XBuffType type)
		{
			for (int i = 0; i < this._buffs.Count; i++)
			{
				byte[] states = this._buffs[i].BuffInfo.BuffState;
				if (states != null && System.Array.IndexOf(states, (byte)type) >= 0)
				{
					return true;
				}
			}
			return false;
		}
	}
}
