namespace XMainClient
{
	internal enum GuildBuffStage
	{
		None,
		ReadyForRoll,
		Rolling,
		CounitngEndTime
	}
}
