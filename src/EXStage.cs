namespace XMainClient
{
	/// <summary>
	/// The stage the game is in: none before the first scene, a hall, or the world outside the halls.
	/// </summary>
	internal enum EXStage
	{
		Null,
		Hall,
		World
	}
}
