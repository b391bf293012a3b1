namespace XMainClient
{
	/// <summary>
	/// Where a level script command stands.
	/// </summary>
	internal enum XCmdState
	{
		Cmd_In_Queue
	}
}
