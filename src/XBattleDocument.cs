using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XBattleDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XBattleDocument");

		public override uint ID
		{
			get
			{
				return XBattleDocument.uuID;
			}
		}

		// The scene time last told by the server.
		public int SceneTime { get; private set; }

		// The tower scene state last pushed by the server.
		public TowerSceneInfoData TowerSceneInfo { get; private set; }

		public void ResetSceneTime(int time)
		{
			this.SceneTime = time;
		}

		public void RefreshTowerSceneInfo(PtcG2C_TowerSceneInfoNtf roPtc)
		{
			this.TowerSceneInfo = roPtc.Data;
		}
	}
}
