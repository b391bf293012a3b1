namespace XMainClient
{
	/// <summary>
	/// The kind of a level script command.
	/// </summary>
	internal enum LevelCmd
	{
	}
}
