using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The power (PPT) of attributes: each point of an attribute is worth the coefficient that the
	/// power table gives it for the profession.
	/// </summary>
	internal class XPowerPointCalculator : XSingleton<XPowerPointCalculator>
	{
		private readonly PowerPointCoeffTable _coeffTable = new PowerPointCoeffTable();

		public XPowerPointCalculator()
		{
			XTableAsyncLoader.Load("Table/PowerPointCoeff", this._coeffTable);
		}

		public double GetPPT(XItemChangeAttr attr, XAttributes attributes = null)
		{
			return this.GetPPT(attr.AttrID, attr.AttrValue, attributes, -1);
		}

		// A profession of -1 is that of the attributes, or the player's without them.
		public double GetPPT(uint attrID, double value, XAttributes attributes = null, int profession = -1)
		{
			return value * this.GetCoefficient(attrID, attributes, profession);
		}

		// The attribute value that is worth the given power; 0 for an attribute the table gives no power.
		public uint GetAttrValue(int attrID, int profession, double ppt)
		{
			double coefficient = this.GetCoefficient((uint)attrID, null, profession);
			return coefficient > 0.0 ? (uint)(ppt / coefficient) : 0u;
		}

		private double GetCoefficient(uint attrID, XAttributes attributes, int profession)
		{
			if (profession < 0)
			{
				XAttributes owner = attributes ?? XSingleton<XAttributeMgr>.singleton.XPlayerData;
				profession = (int)owner.Profession;
			}
			PowerPointCoeffTable.RowData row = this._coeffTable.GetByProfAndAttr(profession, attrID);
			return row == null ? 0.0 : row.Coefficient;
		}
	}
}
