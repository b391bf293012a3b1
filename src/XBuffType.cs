namespace XMainClient
{
	/// <summary>
	/// The states that a buff puts its carrier in.
	/// </summary>
	internal enum XBuffType
	{
		XBuffType_Silencing
	}
}
