namespace XMainClient
{
	/// <summary>
	/// Audio channels as plain enum values, zero through three in order.
	/// </summary>
	internal enum AudioChannel
	{
		Action,
		UI,
		OneShot,
		Skill
	}
}
