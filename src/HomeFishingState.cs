namespace XMainClient
{
	// The stages of one cast of the local player's fishing, in the order they run.
	internal enum HomeFishingState
	{
		GET,
		CAST,
		WAIT,
		WAITSERVER,
		PULL
	}
}
