namespace XMainClient
{
	/// <summary>
	/// The attributes of the player's own role.
	/// </summary>
	internal class XPlayerAttributes : XAttributes
	{
	}
}
