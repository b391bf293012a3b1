using XMainClient.UI;

namespace XMainClient
{
	/// <summary>
	/// The task navigation of the main screen; its task list is refreshed when a task's progress
	/// changes.
	/// </summary>
	internal class TaskNaviHandler : DlgHandlerBase
	{
		public DlgHandlerBase TaskHandler;
	}
}
