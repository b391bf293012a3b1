using UILib;

namespace XMainClient.UI
{
	/// <summary>
	/// The counts of a watched battle: how many watch it and how many liked it.
	/// </summary>
	internal class XSpectateSceneHandler : DlgHandlerBase
	{
		public void OnMessageChange(uint watchNum, uint commendNum)
		{
			(this.transform.Find("WatchNum").GetComponent("XUILabel") as IXUILabel).SetText(watchNum.ToString());
			(this.transform.Find("CommendNum").GetComponent("XUILabel") as IXUILabel).SetText(commendNum.ToString());
		}
	}
}
