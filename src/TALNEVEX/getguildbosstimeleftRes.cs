/*
 * Protobuf reply with an error code at tag 1 and an unsigned timeleft at tag 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class getguildbosstimeleftRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public uint timeleft { get; set; }
	}
}
