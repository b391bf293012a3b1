/*
 * Protobuf queue notice carrying an error code, a role count and the time left at tags 1 to 3.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class CheckQueuingNtf
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public uint rolecount { get; set; }

		[ProtoMember(3)]
		public uint timeleft { get; set; }
	}
}
