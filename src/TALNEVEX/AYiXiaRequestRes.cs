/*
 * Protobuf reply: errorcode at tag 1, then reward, purchtimes, satiety and isget at tags 2 to 5.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AYiXiaRequestRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public uint reward { get; set; }

		[ProtoMember(3)]
		public uint purchtimes { get; set; }

		[ProtoMember(4)]
		public uint satiety { get; set; }

		[ProtoMember(5)]
		public bool isget { get; set; }
	}
}
