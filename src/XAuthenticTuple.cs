namespace XMainClient
{
	/// <summary>
	/// One random attribute of an equipment: its kind (Type, 4 names a buff), attribute id and
	/// value, quality with its colour, and the same-attribute bonus percent with that bonus's quality.
	/// </summary>
	internal struct XAuthenticTuple
	{
		public uint Type;

		public uint AttrId;

		public uint AttrValue;

		public uint Quality;

		public string Color;

		public uint AddPercent;

		public uint AddQuality;
	}
}
