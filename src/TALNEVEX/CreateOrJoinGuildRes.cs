/*
 * Protobuf reply whose only field is an ErrorCode result.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class CreateOrJoinGuildRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
