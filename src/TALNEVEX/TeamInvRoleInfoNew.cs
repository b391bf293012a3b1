using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Role record with role and server ids, name, profession, level, ppt, guild name, mirror-help
	/// count and type, and a state.
	/// </summary>
	[ProtoContract]
	public class TeamInvRoleInfoNew
	{
		[ProtoMember(1)]
		public ulong roleid { get; set; }

		[ProtoMember(2)]
		public uint serverid { get; set; }

		[ProtoMember(3)]
		public string rolename { get; set; }

		[ProtoMember(4)]
		public int roleprofession { get; set; }

		[ProtoMember(5)]
		public uint rolelevel { get; set; }

		[ProtoMember(6)]
		public int roleppt { get; set; }

		[ProtoMember(7)]
		public string roleguildname { get; set; }

		[ProtoMember(8)]
		public uint mirrorhelpcount { get; set; }

		[ProtoMember(9)]
		public TeamRoleMirrorHelpType mirrortype { get; set; }

		/// <summary>
		/// TeamInvRoleState has no zero member, so a state that was never set reads as 0.
		/// </summary>
		[ProtoMember(10)]
		public TeamInvRoleState state { get; set; }
	}
}
