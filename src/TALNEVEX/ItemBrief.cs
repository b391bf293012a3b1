/*
 * Protobuf summary of an item: uint itemID, uint itemCount and bool isbind.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ItemBrief
	{
		[ProtoMember(1)]
		public uint itemID { get; set; }

		[ProtoMember(2)]
		public uint itemCount { get; set; }

		[ProtoMember(3)]
		public bool isbind { get; set; }
	}
}
