/*
 * Decides whether a spectator gets the back-to-main-city tip after the server's role-empty notice.
 * The tip shows only while spectating, and only if none of four result or spectate dialogs is
 * visible.
 */
using XUtliPoolLib;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    internal class Process_PtcG2C_NotifyRoleEmpty2Watcher
    {
        public static void Process(PtcG2C_NotifyRoleEmpty2Watcher roPtc)
        {
            bool flag = XSingleton<XScene>.singleton.bSpectator && !DlgBase<SpectateLevelRewardView, SpectateLevelRewardBehaviour>.singleton.IsVisible();
            if (flag)
            {
                bool flag2 = DlgBase<GuildArenaDefeatDlg, GuildArenaDefeatBehaviour>.singleton.IsVisible();
                if (!flag2)
                {
                    // Example: a spectator with only SpectateView open gets no tip, because this
                    // check stops the chain.
                    bool flag3 = DlgBase<SpectateView, SpectateBehaviour>.singleton.IsVisible();
                    if (!flag3)
                    {
                        // A null BigRewardHandler counts as not visible, so the tip can still
                        // appear when that handler was never created.
                        bool flag4 = DlgBase<XTeamLeagueBattlePrepareView, XTeamLeagueBattlePrepareBehaviour>.singleton.BigRewardHandler != null && DlgBase<XTeamLeagueBattlePrepareView, XTeamLeagueBattlePrepareBehaviour>.singleton.BigRewardHandler.IsVisible();
                        if (!flag4)
                        {
                            DlgBase<SpectateSceneView, SpectateSceneBehaviour>.singleton.ShowBackToMainCityTips();
                        }
                    }
                }
            }
        }
    }
}
