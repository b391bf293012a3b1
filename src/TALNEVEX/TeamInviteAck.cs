using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Answer to an invite: an accept flag plus an unsigned inviteid.
	/// </summary>
	[ProtoContract]
	public class TeamInviteAck
	{
		[ProtoMember(1)]
		public bool accept { get; set; }

		[ProtoMember(2)]
		public uint inviteid { get; set; }
	}
}
