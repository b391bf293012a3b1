namespace XMainClient
{
	/// <summary>
	/// How a scene runs the carried pet: made by the client without its skill, made by the client
	/// with its skill fired by the client's conditions, or with its skill driven by the server.
	/// </summary>
	internal enum SceneMonsterPetType
	{
		ClientModeNoSkill,
		ClientModeWithSkill,
		SyncModeWithSkill
	}
}
