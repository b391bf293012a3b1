/*
 * Protobuf message whose sole field is errorcode at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AskGuildSkillInfoReq
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
