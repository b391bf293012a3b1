/*
 * Protobuf request pairing a ulong itemUID with a uint inheritType.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ItemInheritArg
	{
		[ProtoMember(1)]
		public ulong itemUID { get; set; }

		[ProtoMember(2)]
		public uint inheritType { get; set; }
	}
}
