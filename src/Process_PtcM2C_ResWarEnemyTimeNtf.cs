/*
 * Acts on a resource war enemy time notice only in the hall: it zeroes the guild mine explore
 * time, refreshes the main view when shown, and opens the PVP begin view.
 */
using XUtliPoolLib;
using XMainClient;
using XMainClient.UI.UICommon;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_PtcM2C_ResWarEnemyTimeNtf
	{
        public static void Process(PtcM2C_ResWarEnemyTimeNtf roPtc)
        {
            // In any other stage the notice has no effect.
            if (XSingleton<XGame>.singleton.CurrentStage.Stage == EXStage.Hall)
            {
                // The time is zeroed whether or not the main view is visible, so the next refresh
                // starts from 0.
                DlgBase<GuildMineMainView, GuildMineMainBehaviour>.singleton.CurExploreLeftTime = 0f;
                if (DlgBase<GuildMineMainView, GuildMineMainBehaviour>.singleton.IsVisible())
                {
                    DlgBase<GuildMineMainView, GuildMineMainBehaviour>.singleton.RefreshExploreTime();
                }
                if (DlgBase<GuildMineMainView, GuildMineMainBehaviour>.singleton.IsVisible())
                {
                    DlgBase<GuildMineMainView, GuildMineMainBehaviour>.singleton.RefreshButton();
                }
                // Shown with animation each time the notice arrives in the hall, even when the
                // main view is hidden; null is passed as the second argument.
                DlgBase<GuildMinePVPBeginView, GuildMinePVPBeginBehaviour>.singleton.SetVisibleWithAnimation(true, null);
            }
        }
	}
}
