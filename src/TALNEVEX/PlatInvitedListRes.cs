/*
 * Reply with an ErrorCode and a PlatFriendBaseInfo list that is never null, has no setter and is
 * filled in place.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PlatInvitedListRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }

		[ProtoMember(2)]
		public List<PlatFriendBaseInfo> listinfo { get; } = new List<PlatFriendBaseInfo>();
	}
}
