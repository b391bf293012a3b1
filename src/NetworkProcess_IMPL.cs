/*
 * Holds the message classes for guild fatigue, guild history, member position changes, other-guild
 * briefs, and guild arena info and team info, plus a two-way join-battle exchange. Each Rpc writes
 * its oArg with protobuf-net and fills oRes in DeSerialize. On Process it passes both to a static
 * OnReply. The fatigue, history, position, brief and arena-info handlers all work the same way: a
 * null reply shows a generic failure, ERR_INVALID_REQUEST is reported with the handler's type
 * name, and any other code goes on to a document or dialog. The join-battle request arrives as a
 * push for XGuildArenaBattleDocument. The answer travels back through a separate protocol whose
 * Process throws.
 */
using UnityEngine;
using XUtliPoolLib;
using TALNEVEX;
using System.Reflection;
using System;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    //工会成员疲劳值相关
    class RpcC2M_GuildFatigueOPNew : Rpc
    {
        /// <summary>
        /// Sent as the request and also handed to OnOperateFatigue, so the document can pair the
        /// reply with the operation that was asked for.
        /// </summary>
        public GuildFatigueArg oArg = new GuildFatigueArg();
        public GuildFatigueRes oRes = null;

        public override uint GetRpcType()
        {
            return 10226u;
        }

        public override void Serialize(System.IO.MemoryStream oStream)
        {
            ProtoBuf.Serializer.Serialize<GuildFatigueArg>(oStream, this.oArg);

        }
        public override void DeSerialize(global::System.IO.MemoryStream oStream)
        {
            // Deserialize builds a new GuildFatigueRes, and any earlier oRes is discarded.
            this.oRes = global::ProtoBuf.Serializer.Deserialize<GuildFatigueRes>(oStream);


        }
        public override void Process()
        {
            base.Process();
            // Both objects go to the static handler, which holds all the reaction to the reply.
            Process_RpcC2M_GuildFatigueOPNew.OnReply(this.oArg, this.oRes);

        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2M_GuildFatigueOPNew.OnTimeout(this.oArg);
        }
    }

    class Process_RpcC2M_GuildFatigueOPNew
    {
        public static void OnReply(GuildFatigueArg oArg, GuildFatigueRes oRes)
        {
            // Null means no reply was deserialized. A tip with ERR_FAILED is shown and nothing
            // below runs.
            if(oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
                return;
            }

            // This reply type carries its code in result, not in errorcode as the sign-in, brief
            // and arena-info replies do.
            if (oRes.result == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                // ReflectedType of this static method is its declaring class, so location resolves
                // to "XMainClient.Process_RpcC2M_GuildFatigueOPNew".
                string location = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(location);
            }
            else
            {
                // Every code other than ERR_INVALID_REQUEST, success included, reaches
                // OnOperateFatigue, which must tell success from failure itself.
                XDocuments.GetSpecificDocument<XGuildMemberDocument>(XGuildMemberDocument.uuID)
                    .OnOperateFatigue(oArg, oRes);
            }
        }

        public static void OnTimeout(GuildFatigueArg oArg)
        {

        }
    }

    // 工会 户部
    class RpcC2M_FetchGuildHistoryNew : Rpc
    {
        public GuildHistoryArg oArg = new GuildHistoryArg();
        /// <summary>
        /// Stays null if no reply was deserialized, and OnReply turns that into ERR_FAILED.
        /// </summary>
        public GuildHistoryRes oRes = null;

        public override uint GetRpcType()
        {
            return 26284u;
        }

        public override void Serialize(System.IO.MemoryStream oStream)
        {
            ProtoBuf.Serializer.Serialize<GuildHistoryArg>(oStream, this.oArg);

        }
        public override void DeSerialize(global::System.IO.MemoryStream oStream)
        {
            this.oRes = global::ProtoBuf.Serializer.Deserialize<GuildHistoryRes>(oStream);


        }
        public override void Process()
        {

            base.Process();
            Process_RpcC2M_FetchGuildHistoryNew.OnReply(this.oArg, this.oRes);

        }

        public override void OnTimeout(object args)
        {

            Process_RpcC2M_FetchGuildHistoryNew.OnTimeout(this.oArg);
        }
    }

    class Process_RpcC2M_FetchGuildHistoryNew
    {
        public static void OnReply(GuildHistoryArg oArg, GuildHistoryRes oRes)
        {
            //地裂等情况 返回空值
			if(oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}

            // History replies also carry their code in result rather than errorcode.
            if (oRes.result == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                string location = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(location);
            }
            else
            {
                // OnGetLogList receives only the reply, not the argument that was sent.
                XDocuments.GetSpecificDocument<XGuildHallDocument>(XGuildHallDocument.uuID)
                    .OnGetLogList(oRes);
            }
        }

        public static void OnTimeout(GuildHistoryArg oArg)
        {

        }
    }

    class RpcC2M_ChangeMemberPositionNew : Rpc
    {
        public ChangeGuildPositionArg oArg = new ChangeGuildPositionArg();
        public ChangeGuildPositionRes oRes = null;

        public override uint GetRpcType()
        {
            return 13625u;
        }

        public override void Serialize(System.IO.MemoryStream oStream)
        {
            ProtoBuf.Serializer.Serialize<ChangeGuildPositionArg>(oStream, this.oArg);

        }
        public override void DeSerialize(global::System.IO.MemoryStream oStream)
        {
            this.oRes = global::ProtoBuf.Serializer.Deserialize<ChangeGuildPositionRes>(oStream);
        }
        public override void Process()
        {
            base.Process();
            Process_RpcC2M_ChangeMemberPositionNew.OnReply(this.oArg, this.oRes);

        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2M_ChangeMemberPositionNew.OnTimeout(this.oArg);
        }
    }

    class Process_RpcC2M_ChangeMemberPositionNew
    {
        public static void OnReply(ChangeGuildPositionArg oArg, ChangeGuildPositionRes oRes)
        {
			if(oRes == null)
			{
				// A missing reply shows ERR_FAILED through ShowErrorCode, whereas the fatigue
				// handler uses ShowSystemTip.
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}
            if (oRes.result == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                string location = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(location);
            }
            else
            {
                // The argument is passed as well, so OnChangePosition sees which change was
                // requested next to the server's answer.
                XDocuments.GetSpecificDocument<XGuildMemberDocument>(XGuildMemberDocument.uuID)
                .OnChangePosition(oArg, oRes);
            }
        }

        public static void OnTimeout(ChangeGuildPositionArg oArg)
        {

        }
    }

    class PtcM2C_GmfJoinBattleM2CReq : Protocol
    {
        /// <summary>
        /// Pushed from the server; DeSerialize replaces this default object before Process reads
        /// it.
        /// </summary>
        public GmfJoinBattleArg Data = new GmfJoinBattleArg();

        override public uint GetProtoType()
        {
            return 63969u;
        }

        override public void Serialize(System.IO.MemoryStream oStream)
        {
            ProtoBuf.Serializer.Serialize(oStream, Data);
        }

        override public void DeSerialize(System.IO.MemoryStream oStream)
        {
            Data = ProtoBuf.Serializer.Deserialize<GmfJoinBattleArg>(oStream);
        }

        override public void Process()
        {
            Process_PtcM2C_GmfJoinBattleM2CReq.Process(this);
        }
    }

    class Process_PtcM2C_GmfJoinBattleM2CReq
    {
        public static void Process(PtcM2C_GmfJoinBattleM2CReq roPtc)
        {
            var doc = XDocuments.GetSpecificDocument<XGuildArenaBattleDocument>(XGuildArenaBattleDocument.uuID);

            // The whole join request payload is given to OnGmfJoinBattle.
            doc.OnGmfJoinBattle(roPtc.Data);
        }
    }

    /// <summary>
    /// The outgoing half of the join-battle exchange: only Serialize is expected to run for it.
    /// </summary>
    class PtcC2M_GmfJoinBattleC2MRes : Protocol
    {
        public GmfJoinBattleRes Data = new GmfJoinBattleRes();

        override public uint GetProtoType()
        {
            return 25047u;
        }

        override public void Serialize(System.IO.MemoryStream oStream)
        {
            ProtoBuf.Serializer.Serialize(oStream, Data);
        }

        override public void DeSerialize(System.IO.MemoryStream oStream)
        {
            Data = ProtoBuf.Serializer.Deserialize<GmfJoinBattleRes>(oStream);
        }

        override public void Process()
        {
            // Throwing means that if this send-only message is ever dispatched as incoming, the
            // failure is visible instead of silently doing nothing.
            throw new Exception("Send only protocol can not call process");
        }
    }
    class RpcC2M_GetOtherGuildBriefNew : Rpc
    {
        public GetOtherGuildBriefArg oArg = new GetOtherGuildBriefArg();
        /// <summary>
        /// Null until the reply is deserialized.
        /// </summary>
        public GetOtherGuildBriefRes oRes = null;

        public override uint GetRpcType()
        {
            return 16797u;
        }

        public override void Serialize(System.IO.MemoryStream oStream)
        {
            ProtoBuf.Serializer.Serialize<GetOtherGuildBriefArg>(oStream, this.oArg);

        }
        public override void DeSerialize(global::System.IO.MemoryStream oStream)
        {
            this.oRes = global::ProtoBuf.Serializer.Deserialize<GetOtherGuildBriefRes>(oStream);


        }
        public override void Process()
        {

            base.Process();
            Process_RpcC2M_GetOtherGuildBriefNew.OnReply(this.oArg, this.oRes);

        }

        public override void OnTimeout(object args)
        {

            Process_RpcC2M_GetOtherGuildBriefNew.OnTimeout(this.oArg);
        }
    }

    class Process_RpcC2M_GetOtherGuildBriefNew
    {
        public static void OnReply(GetOtherGuildBriefArg oArg, GetOtherGuildBriefRes oRes)
        {
			if(oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}

            if (oRes.errorcode == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                string location = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                // location here resolves to "XMainClient.Process_RpcC2M_GetOtherGuildBriefNew".
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(location);
            }
            else
            {
                // The reply refreshes the other-player dialog only while it is visible. If the
                // dialog was closed before the reply arrived, the data is dropped, not stored.
                if (DlgBase<XOtherPlayerInfoView, XOtherPlayerInfoBehaviour>.singleton.IsVisible())
                    DlgBase<XOtherPlayerInfoView, XOtherPlayerInfoBehaviour>.singleton.RefreshGuildInfo(oRes);

            }
        }

        public static void OnTimeout(GetOtherGuildBriefArg oArg)
        {

        }
    }

    class RpcC2M_AskGuildArenaInfoNew : Rpc
    {
        public AskGuildArenaInfoArg oArg = new AskGuildArenaInfoArg();
        /// <summary>
        /// The reply object has type AskGuildArenaInfoReq; DeSerialize reads it and OnReply checks
        /// its errorcode.
        /// </summary>
        public AskGuildArenaInfoReq oRes = null;

        public override uint GetRpcType()
        {
            return 24504u;
        }

        public override void Serialize(System.IO.MemoryStream oStream)
        {
            ProtoBuf.Serializer.Serialize<AskGuildArenaInfoArg>(oStream, this.oArg);

        }
        public override void DeSerialize(global::System.IO.MemoryStream oStream)
        {
            this.oRes = global::ProtoBuf.Serializer.Deserialize<AskGuildArenaInfoReq>(oStream);


        }
        public override void Process()
        {

            base.Process();
            Process_RpcC2M_AskGuildArenaInfoNew.OnReply(this.oArg, this.oRes);

        }

        public override void OnTimeout(object args)
        {

            Process_RpcC2M_AskGuildArenaInfoNew.OnTimeout(this.oArg);
        }
    }

    class Process_RpcC2M_AskGuildArenaInfoNew
    {
        public static void OnReply(AskGuildArenaInfoArg oArg, AskGuildArenaInfoReq oRes)
        {
			if(oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}
            if (oRes.errorcode == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                string location = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(location);
            }
            else
            {
                var doc = XDocuments.GetSpecificDocument<XGuildArenaDocument>(XGuildArenaDocument.uuID);
                // Any code other than ERR_INVALID_REQUEST, success or failure, goes to
                // OnGuildArenaInfo.
                doc.OnGuildArenaInfo(oRes);
            }
        }

        public static void OnTimeout(AskGuildArenaInfoArg oArg)
        {

        }
    }

    class RpcC2M_AskGuildArenaTeamInfoNew : Rpc
    {
        public AskGuildArenaTeamInfoArg oArg = new AskGuildArenaTeamInfoArg();
        /// <summary>
        /// Null until DeSerialize runs; the argument and reply are then handed together to
        /// Process_RpcC2M_AskGuildArenaTeamInfoNew.OnReply.
        /// </summary>
        public AskGuildArenaTeamInfoRes oRes = null;

        public override uint GetRpcType()
        {
            return 2181u;
        }

        public override void Serialize(System.IO.MemoryStream oStream)
        {
            ProtoBuf.Serializer.Serialize<AskGuildArenaTeamInfoArg>(oStream, this.oArg);

        }
        public override void DeSerialize(global::System.IO.MemoryStream oStream)
        {
            this.oRes = global::ProtoBuf.Serializer.Deserialize<AskGuildArenaTeamInfoRes>(oStream);


        }
        public override void Process()
        {

            base.Process();
            Process_RpcC2M_AskGuildArenaTeamInfoNew.OnReply(this.oArg, this.oRes);

        }

        public override void OnTimeout(object args)
        {

            // The args given to OnTimeout are ignored, and only the sent oArg is forwarded.
            Process_RpcC2M_AskGuildArenaTeamInfoNew.OnTimeout(this.oArg);
        }
    }
}
