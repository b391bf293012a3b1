namespace XMainClient
{
	internal enum GuildBuffStage
	{
		None,
		// A buff queued for the roll is one that has not been rolled yet.
		ReadyForRoll = None,
		Rolling,
		CounitngEndTime
	}
}
