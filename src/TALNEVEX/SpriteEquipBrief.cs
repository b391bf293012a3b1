using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Small record holding a 64-bit uid, an item id and a pos value.
	/// </summary>
	[ProtoContract]
	public class SpriteEquipBrief
	{
		[ProtoMember(1)]
		public ulong uid { get; set; }

		[ProtoMember(2)]
		public uint itemID { get; set; }

		[ProtoMember(3)]
		public uint pos { get; set; }
	}
}
