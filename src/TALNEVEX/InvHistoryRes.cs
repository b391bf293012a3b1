/*
 * Protobuf reply with an ErrorCode ret and a TeamInvite list that starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class InvHistoryRes
	{
		[ProtoMember(1)]
		public ErrorCode ret { get; set; }

		[ProtoMember(2)]
		public List<TeamInvite> invUnfH { get; set; } = new List<TeamInvite>();
	}
}
