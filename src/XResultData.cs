namespace XMainClient
{
	/// <summary>
	/// One hit result in a skill's script data: its place in the script and its token.
	/// </summary>
	internal class XResultData
	{
		public int Index;

		public int Token;
	}
}
