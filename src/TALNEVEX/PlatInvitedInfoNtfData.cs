/*
 * Carries a PlatFriendBaseInfo list that starts empty and has no setter, so it is filled in place.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PlatInvitedInfoNtfData
	{
		[ProtoMember(1)]
		public List<PlatFriendBaseInfo> listinfo { get; } = new List<PlatFriendBaseInfo>();
	}
}
