/*
 * Protobuf record of id, level, highlv, luckyvalue and cdtime, all unsigned, at tags 1 to 5 in
 * that order.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class DragonSoulInfo
	{
		[ProtoMember(1)]
		public uint id { get; set; }

		[ProtoMember(2)]
		public uint level { get; set; }

		[ProtoMember(3)]
		public uint highlv { get; set; }

		[ProtoMember(4)]
		public uint luckyvalue { get; set; }

		[ProtoMember(5)]
		public uint cdtime { get; set; }
	}
}
