namespace XMainClient
{
	/// <summary>
	/// The graphics functions that the quality settings turn on or off.
	/// </summary>
	internal enum EFun
	{
		EEnemyShadow
	}
}
