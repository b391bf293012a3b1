/*
 * Protobuf message pairing a BagType with an unsigned ExpandNum count.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class BagExpandData
	{
		[ProtoMember(1)]
		public BagType Type { get; set; }

		[ProtoMember(2)]
		public uint ExpandNum { get; set; }
	}
}
