using System.Collections.Generic;
using TALNEVEX;

namespace XMainClient
{
	internal class XAttributes
	{
		public ulong RoleID;
		public string Name;
		public uint Level;
		public RoleType Profession;

		private readonly Dictionary<XAttributeDefine, double> _attrs = new Dictionary<XAttributeDefine, double>();

		public uint SkinID;

		public double GetAttr(XAttributeDefine attr)
		{
			double value;
			this._attrs.TryGetValue(attr, out value);
			return value;
		}

		public void SetAttr(XAttributeDefine attr, double value)
		{
			this._attrs[attr] = value;
		}

		// The basic profession: the last decimal digit of the profession.
		public uint BasicTypeID
		{
			get
			{
				return (uint)this.Profession % 10u;
			}
		}

		public XOutlookData Outlook = new XOutlookData();

		// A role's entity is known by its role id.
		public ulong EntityID
		{
			get
			{
				return this.RoleID;
			}
		}

		// Current HP over max HP, 1 at full health.
		public double HPPercent = 1.0;

		// The side the entity fights on; entities of one group are allies.
		public uint FightGroup;
	}
}
