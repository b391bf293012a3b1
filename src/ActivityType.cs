namespace XMainClient
{
	// The type of a special activity, as its time entry names it.
	internal enum ActivityType
	{
		StreamerActivity
	}
}
