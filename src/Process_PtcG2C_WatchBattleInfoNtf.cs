/*
 * Pushes the watch count and commend count from a WatchBattleData message into the spectate dialog
 * and the battle dialog.
 */
using TALNEVEX;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcG2C_WatchBattleInfoNtf
	{
		public static void Process(PtcG2C_WatchBattleInfoNtf roPtc)
		{
			// The two visibility checks are independent: both dialogs are updated if both are
			// open, and nothing happens if neither is.
			if (DlgBase<SpectateSceneView, SpectateSceneBehaviour>.singleton.IsVisible())
			{
				DlgBase<SpectateSceneView, SpectateSceneBehaviour>.singleton.SpectateHandler.OnMessageChange(roPtc.Data.watchNum, roPtc.Data.commendNum);
			}
			if (DlgBase<BattleMain, BattleMainBehaviour>.singleton.IsVisible())
			{
				DlgBase<BattleMain, BattleMainBehaviour>.singleton.OnSpectateMessageChange(roPtc.Data.watchNum, roPtc.Data.commendNum);
			}
		}
	}
}
