/*
 * Requests guild camp info under RPC id 4221 and routes the reply through three checks: no reply,
 * an invalid request, or an error code. Only SUCCESS reaches the small-monster document, which
 * gets the guild-camp day count together with the current and next camp IDs and the rank list from
 * the reply.
 */
using System.IO;
using XUtliPoolLib;
using XMainClient.UI;
namespace XMainClient
{
    class RpcC2M_GuildCampInfo : Rpc
    {
        public TALNEVEX.GuildCampInfoArg oArg = new TALNEVEX.GuildCampInfoArg();
        public TALNEVEX.GuildCampInfoRes oRes;
        public RpcC2M_GuildCampInfo():base()
        {
        }

        public override uint GetRpcType()
        {
            return 4221;
        }

        public override void Serialize(System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, this.oArg);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GuildCampInfoRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_GuildCampInfo.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2M_GuildCampInfo.OnTimeout(this.oArg);
        }

    }
    class Process_RpcC2M_GuildCampInfo
    {
        public static void OnReply(TALNEVEX.GuildCampInfoArg oArg, TALNEVEX.GuildCampInfoRes oRes)
        {
            // A null oRes means nothing was decoded; it is reported as ERR_FAILED through a system
            // tip rather than ShowErrorCode.
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_FAILED, "fece00");
                return;
            }
            if (oRes.error == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                // ReflectedType of the running method is this handler class, so the name passed is
                // XMainClient.Process_RpcC2M_GuildCampInfo.
                string name = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(name);
                return;
            }
            if (oRes.error == TALNEVEX.ErrorCode.SUCCESS)
            {
                XGuildSmallMonsterDocument guildSmallMonsterDoc = XDocuments.GetSpecificDocument<XGuildSmallMonsterDocument>(XGuildSmallMonsterDocument.uuID);
                XExpeditionDocument doc = XDocuments.GetSpecificDocument<XExpeditionDocument>(XExpeditionDocument.uuID);
                // Falls back to 2 when the expedition document has no TeamLevelGuildCamp entry; a
                // stored 0 is used as 0, and only a missing key yields 2.
                int currDayCount = 2;
                if (doc.currentDayCount.ContainsKey(TeamLevelType.TeamLevelGuildCamp))
                {
                    currDayCount = doc.currentDayCount[TeamLevelType.TeamLevelGuildCamp];
                }
                if (doc != null)
                {
                    guildSmallMonsterDoc.SetGuildSmallMonsterInfo(currDayCount, oRes.curCampID, oRes.nextCampID, oRes.rankInfos);
                }
            }
            else
            {
                // Any other code, including ones not named here, is shown as a tip carrying the
                // server's own code.
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
            }
        }
        public static void OnTimeout(TALNEVEX.GuildCampInfoArg oArg)
        {
        }
    }
}
