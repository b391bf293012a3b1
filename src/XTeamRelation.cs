namespace XMainClient
{
	internal class XTeamRelation
	{
		// Bit flags: a role can be a guild mate, a friend and a partner at once.
		public enum Relation
		{
			TR_GUILD = 1,
			TR_FRIEND = 2,
			TR_PARTNER = 4
		}

		private int _relations;

		public void Reset()
		{
			this._relations = 0;
		}

		public void Append(Relation relation, bool value)
		{
			if (value)
			{
				this._relations |= (int)relation;
			}
			else
			{
				this._relations &= ~(int)relation;
			}
		}

		// The inviter's role, guild and dragon guild, as a team invite names them.
		public ulong RoleID;

		public ulong GuildID;

		public ulong DragonGuildID;

		// The friend flag follows the friend list; the player's own guild ids are not known to this
		// build, so the guild and partner flags stay as they were.
		public void UpdateRelation(ulong roleid, ulong guildid, ulong dragonguildid)
		{
			this.RoleID = roleid;
			this.GuildID = guildid;
			this.DragonGuildID = dragonguildid;
			XFriendsDocument friends = XDocuments.GetSpecificDocument<XFriendsDocument>(XFriendsDocument.uuID);
			this.Append(Relation.TR_FRIEND, friends != null && friends.FriendIDs.Contains(roleid));
		}
	}
}
