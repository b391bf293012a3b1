namespace XMainClient
{
	/// <summary>
	/// An attribute id with its value.
	/// </summary>
	internal class AttributeSeq
	{
		public uint AttributeID;
		public uint Num;
	}
}
