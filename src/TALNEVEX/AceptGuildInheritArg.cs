/*
 * Protobuf request with roleId at tag 1 and the refuse flag at tag 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AceptGuildInheritArg
	{
		[ProtoMember(1)]
		public ulong roleId { get; set; }

		[ProtoMember(2)]
		public bool refuse { get; set; }
	}
}
