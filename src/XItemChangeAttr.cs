namespace XMainClient
{
	// One attribute an item gives: attribute id and value.
	internal struct XItemChangeAttr
	{
		public uint AttrID;
		public uint AttrValue;
	}
}
