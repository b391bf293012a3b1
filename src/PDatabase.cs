using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// What the client keeps for the platform's answers: the kind of the share under way.
	/// </summary>
	internal class PDatabase : XSingleton<PDatabase>
	{
		public ShareCallBackType shareCallbackType;
	}
}
