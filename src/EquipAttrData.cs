using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// One attribute that a slot of an equipment can have.
	/// </summary>
	internal class EquipAttrData
	{
		public uint AttrId { get; private set; }

		public EquipAttrData(RandomAttributes.RowData row)
		{
			this.AttrId = row.AttrID;
		}

		public EquipAttrData(ForgeAttributes.RowData row)
		{
			this.AttrId = row.AttrID;
		}
	}
}
