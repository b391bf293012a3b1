/*
 * Receives role state replies of type 53402 and forwards the same data to each visible team
 * monitor: the battle view's monitor, and in spectate mode the left and right monitors. Monitors
 * that are hidden or absent are skipped. The battle and spectate checks are independent, so both
 * can receive it.
 */
using XUtliPoolLib;
using TALNEVEX;
using System.IO;
using ProtoBuf;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    class PtcG2C_QueryRoleStateAck : Protocol
    {
        public TALNEVEX.QueryRoleStateAck Data = new TALNEVEX.QueryRoleStateAck();
        public override uint GetProtoType()
        {
            return 53402u;
        }
        public override void Serialize(System.IO.MemoryStream stream)
        {
            Serializer.Serialize(stream, Data);
        }
        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            Data = Serializer.Deserialize<TALNEVEX.QueryRoleStateAck>(stream);
        }
        public override void Process()
        {
            Process_PtcG2C_QueryRoleStateAck.Process(this);
        }
    }

    class Process_PtcG2C_QueryRoleStateAck
    {
        public static void Process(PtcG2C_QueryRoleStateAck roPtc)
        {
            // The team monitor is checked for null because the battle view may be visible without
            // one.
            if (DlgBase<BattleMain, BattleMainBehaviour>.singleton.IsVisible()
                && null!= DlgBase<BattleMain, BattleMainBehaviour>.singleton.TeamMonitor)
                DlgBase<BattleMain, BattleMainBehaviour>.singleton.TeamMonitor.OnQueryRoleStates(roPtc.Data);
            if (DlgBase<SpectateSceneView, SpectateSceneBehaviour>.singleton.IsVisible())
            {
                XSpectateTeamMonitorHandler spectateTeamMonitor = DlgBase<SpectateSceneView, SpectateSceneBehaviour>.singleton.SpectateTeamMonitor;
                if (null != spectateTeamMonitor)
                {
                    // Each side is checked on its own, so one hidden side still lets the other
                    // update.
                    if (spectateTeamMonitor.m_TeamMonitor_Left.IsVisible())
                        spectateTeamMonitor.m_TeamMonitor_Left.OnQueryRoleStates(roPtc.Data);
                    if (spectateTeamMonitor.m_TeamMonitor_Right.IsVisible())
                        spectateTeamMonitor.m_TeamMonitor_Right.OnQueryRoleStates(roPtc.Data);
                }
            }
        }
    }
}
