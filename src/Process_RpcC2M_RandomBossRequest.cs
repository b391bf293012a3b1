/*
 * Applies a random boss request reply according to the request type named in the original
 * argument, with separate handling for guild bosses. A null reply or any non-success code shows a
 * tip and returns, so the switches below only run on success. A timeout gets no handling.
 */
using UnityEngine;
using ProtoBuf;
using System.Text;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_RpcC2M_RandomBossRequest
    {
        public static void OnReply(TALNEVEX.RandomBossRequestArg oArg, TALNEVEX.RandomBossRequestRes oRes)
        {
            // The document is fetched before the null check, so it is looked up even when the
            // reply is then rejected.
            XRandomBossDocument doc = XDocuments.GetSpecificDocument<XRandomBossDocument>(XRandomBossDocument.uuID);

            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
                return;
            }

            if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
                return;
            }

            // Regular random bosses: fetch replies load base boss data, an invite shows a success
            // tip, and list and team fetches feed the document's matching handlers.
            if(!oArg.isguildboss)
            {
                switch(oArg.request)
                {
                    case RandomBossReqType.RandomBoss_FetchInfo:
                        doc.ReceiveBaseRareBossData(oRes.bossinfos);
                        break;
                    case RandomBossReqType.RandomBoss_TeamInvite:
                        XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("TEAM_INVITE_SUCCESS"), "fece00");
                        break;
                    case RandomBossReqType.RandomBoss_TeamArgeeInvite:
                        // The scene to enter comes from the sceneid of the original request, not
                        // from the reply.
                        doc.ReqEnterBossScene(oArg.sceneid);
                        break;
                    // A successful leave needs no client step here; kick and leader change below
                    // are handled the same way.
                    case RandomBossReqType.RandomBoss_TeamLeaveTeamReq:
                        break;
                    case RandomBossReqType.RandomBoss_TeamInviteListInfo:
                        doc.OnInvitedListReq(oRes.invitelist);
                        break;
                    case RandomBossReqType.RandomBoss_TeamFetchSelfTeam:
                        doc.SelfTeamInfoReq(oRes.self);
                        break;
                    case RandomBossReqType.RandomBoss_TeamKickTeam:
                        break;
                    case RandomBossReqType.RandomBoss_TeamApply:
                        // A team application closes the team invite dialog.
                        DlgBase<RandomBossTeamInviteView, RandomBossTeamInviteBehaviour>.singleton.SetVisible(false, true);
                        break;
                    // Ignoring all invites and refusing future invites both reset the pending
                    // invite count to zero.
                    case RandomBossReqType.RandomBoss_TeamIgnoreAll:
                        doc.InvitedCount = 0;
                        break;
                    case RandomBossReqType.RandomBoss_TeamCannotbeInvited:
                        doc.InvitedCount = 0;
                        break;
                    case RandomBossReqType.RandomBoss_TeamFetchTeamList:
                        doc.TeamListInBattleReq(oRes.teams);
                        break;
                    case RandomBossReqType.RandomBoss_TeamChangeLeader:
                        break;
                }
            }
            else
            {
                // For guild bosses only FetchInfo is handled; every other request type is ignored.
                switch(oArg.request)
                {
                    case RandomBossReqType.RandomBoss_FetchInfo:
                        doc.ReceiveBaseGuildBossData(oRes.bossinfos);
                        break;
                }
            }
        }

        public static void OnTimeout(TALNEVEX.RandomBossRequestArg oArg)
        {
        }
    }
}
