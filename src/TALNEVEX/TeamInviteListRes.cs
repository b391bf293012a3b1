using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class TeamInviteListRes
	{
		[ProtoMember(1)]
		public ErrorCode ret { get; set; }
	}
}
