/*
 * Holds the latest battle watcher notice for the spectate level reward, replaced whole by SetData.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XSpectateLevelRewardDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XSpectateLevelRewardDocument");

		public override uint ID
		{
			get
			{
				return XSpectateLevelRewardDocument.uuID;
			}
		}

		public BattleWatcherNtf WatcherData { get; private set; }

		public void SetData(BattleWatcherNtf data)
		{
			this.WatcherData = data;
		}
	}
}
