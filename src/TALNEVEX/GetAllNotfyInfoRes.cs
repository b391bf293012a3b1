/*
 * Protobuf reply bundling three nested messages, FriendApplyList, ReqGuildInheritInfoRes and
 * InvHistoryRes, each null when absent.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetAllNotfyInfoRes
	{
		[ProtoMember(1)]
		public FriendApplyList applyList { get; set; }

		[ProtoMember(2)]
		public ReqGuildInheritInfoRes inheritList { get; set; }

		[ProtoMember(3)]
		public InvHistoryRes inviteList { get; set; }
	}
}
