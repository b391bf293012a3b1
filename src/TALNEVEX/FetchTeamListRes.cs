/*
 * Protobuf reply whose only field is an ErrorCode, here named errcode.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FetchTeamListRes
	{
		[ProtoMember(1)]
		public ErrorCode errcode { get; set; }
	}
}
