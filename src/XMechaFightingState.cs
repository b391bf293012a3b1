namespace XMainClient
{
	/// <summary>
	/// Where the player's machine armor stands in the current scene: not used yet, transformed, or used.
	/// </summary>
	internal enum XMechaFightingState
	{
		NotPlayedYet,
		Fighting,
		Finished
	}
}
