namespace XMainClient
{
	// The kind of an entry of the event hint inbox.
	internal enum InviteType
	{
		Friendinvite,
		TeamInvite,
		GuildInherit
	}
}
