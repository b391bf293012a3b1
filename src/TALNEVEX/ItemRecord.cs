/*
 * Protobuf record of a uint itemID and a uint itemCount.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ItemRecord
	{
		[ProtoMember(1)]
		public uint itemID { get; set; }

		[ProtoMember(2)]
		public uint itemCount { get; set; }
	}
}
