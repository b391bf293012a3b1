/*
 * Sends the guild check-in requests and routes their replies, plus one server push about best
 * cards. Each Rpc class holds a request object that the caller fills. It writes that object with
 * protobuf-net and reads the reply into oRes. On Process it hands both to its matching static
 * Process_ class. The three reply handlers share one pattern: a null reply shows a generic
 * failure, ERR_INVALID_REQUEST is reported with the handler's type name, and any other code,
 * success included, goes to XGuildSignInDocument. The push class instead uses two fields of the
 * message to choose one of three card documents.
 */
using UnityEngine;
using XUtliPoolLib;
using TALNEVEX;
using System.Reflection;

namespace XMainClient
{
    //获取签到表
    class RpcC2M_GetGuildCheckinRecordsNew : Rpc
    {
        /// <summary>
        /// Filled by the caller before sending. Serialize writes it as it is, and the same object
        /// is passed to the reply handler next to the reply.
        /// </summary>
        public TALNEVEX.GetGuildCheckinRecordsArg oArg = new TALNEVEX.GetGuildCheckinRecordsArg();
        /// <summary>
        /// Stays null until DeSerialize runs, and the reply handler treats null as a failed call.
        /// </summary>
        public TALNEVEX.GetGuildCheckinRecordsRes oRes = null;

        public override uint GetRpcType()
        {
            return 16239u;
        }

        public override void Serialize(global::System.IO.MemoryStream oStream)
        {
            global::ProtoBuf.Serializer.Serialize<TALNEVEX.GetGuildCheckinRecordsArg>(oStream, this.oArg);

        }
        public override void DeSerialize(global::System.IO.MemoryStream oStream)
        {
            // protobuf-net builds a new object here, so each reply replaces oRes entirely and
            // never merges with earlier data.
            this.oRes = global::ProtoBuf.Serializer.Deserialize<TALNEVEX.GetGuildCheckinRecordsRes>(oStream);


        }
        public override void Process()
        {
            base.Process();
            Process_RpcC2M_GetGuildCheckinRecordsNew.OnReply(this.oArg, this.oRes);

        }

        /// <summary>
        /// The args object given to OnTimeout is not used; only the sent oArg is forwarded.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_GetGuildCheckinRecordsNew.OnTimeout(this.oArg);
        }
    }

    class Process_RpcC2M_GetGuildCheckinRecordsNew
    {
        public static void OnReply(GetGuildCheckinRecordsArg oArg, GetGuildCheckinRecordsRes oRes)
        {
			// oRes is null whenever no reply was deserialized. ERR_FAILED is shown and the method
			// returns before any field is read.
			if(oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}
            if (oRes.errorcode == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                // ReflectedType of this static method is its own class, so location becomes
                // "XMainClient.Process_RpcC2M_GetGuildCheckinRecordsNew", which tells
                // OnGetInvalidRequest which call was rejected.
                string location = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(location);
            }
            else
            {
                // Every code except ERR_INVALID_REQUEST reaches the document, success and other
                // failures alike, so onGetLogList must check oRes.errorcode itself.
                XGuildSignInDocument doc = XDocuments.GetSpecificDocument<XGuildSignInDocument>(XGuildSignInDocument.uuID);
                doc.onGetLogList(oRes);
            }
        }

        public static void OnTimeout(GetGuildCheckinRecordsArg oArg)
        {

        }
    }

    //签到
    class RpcC2M_GuildCheckinNew : Rpc
    {
        public GuildCheckinArg oArg   = new GuildCheckinArg();
        public GuildCheckinRes oRes = null;

        public override uint GetRpcType()
        {
            return 5584u;
        }

        public override void Serialize(global::System.IO.MemoryStream oStream)
        {
            global::ProtoBuf.Serializer.Serialize<GuildCheckinArg>(oStream, oArg);


        }
        public override void DeSerialize(global::System.IO.MemoryStream oStream)
        {

            oRes = global::ProtoBuf.Serializer.Deserialize<GuildCheckinRes>(oStream);


        }
        public override void Process()
        {
            base.Process();
            Process_RpcC2M_GuildCheckinNew.OnReply(this.oArg, this.oRes);

        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2M_GuildCheckinNew.OnTimeout(this.oArg);
        }
    }

    class Process_RpcC2M_GuildCheckinNew
    {
        public static void OnReply(GuildCheckinArg oArg, GuildCheckinRes oRes)
        {
			if(oRes == null)
			{
				// In this handler a null reply goes through ShowSystemTip with an extra string
				// argument instead of ShowErrorCode, which the other two sign-in handlers use.
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}
            if (oRes.errorcode == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                string location = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(location);
            }
            else
            {
                // Both the sent argument and the reply go to OnSignIn, so the document sees the
                // request next to the server's answer.
                XDocuments.GetSpecificDocument<XGuildSignInDocument>(XGuildSignInDocument.uuID).OnSignIn(oArg, oRes);
                        
            }
        }

        public static void OnTimeout(GuildCheckinArg oArg)
        {

        }
    }


    //获取签到表和签到累积数
    class RpcC2M_QueryGuildCheckinNew : Rpc
    {
        public QueryGuildCheckinArg oArg = new QueryGuildCheckinArg();
        public QueryGuildCheckinRes oRes = null;

        public override uint GetRpcType()
        {
            return 56433u;
        }

        public override void Serialize(global::System.IO.MemoryStream oStream)
        {
            global::ProtoBuf.Serializer.Serialize<QueryGuildCheckinArg>(oStream, oArg);

        }
        public override void DeSerialize(global::System.IO.MemoryStream oStream)
        {

            oRes = global::ProtoBuf.Serializer.Deserialize<QueryGuildCheckinRes>(oStream);


        }
        public override void Process()
        {

            base.Process();
            Process_RpcC2M_QueryGuildCheckinNew.OnReply(this.oArg, this.oRes);

        }

        public override void OnTimeout(object args)
        {

            Process_RpcC2M_QueryGuildCheckinNew.OnTimeout(this.oArg);
        }
    }

    class Process_RpcC2M_QueryGuildCheckinNew
    {
        public static void OnReply(QueryGuildCheckinArg oArg, QueryGuildCheckinRes oRes)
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
                XGuildSignInDocument doc = XDocuments.GetSpecificDocument<XGuildSignInDocument>(XGuildSignInDocument.uuID);
                
                // This reply goes to OnGetAllInfo, a different entry point from the log-list reply
                // above, though both target the same document.
                doc.OnGetAllInfo(oRes);

            }
        }

        public static void OnTimeout(QueryGuildCheckinArg oArg)
        {

        }
    }

    class PtcM2C_GuildBestCardsNtfMs : Protocol
    {
        /// <summary>
        /// Starts as an empty instance; DeSerialize replaces it with the pushed payload before
        /// Process reads it.
        /// </summary>
        public GuildBestCardsNtf Data = new GuildBestCardsNtf();

        override public uint GetProtoType()
        {
            return 31828u;
        }

        override public void Serialize(System.IO.MemoryStream oStream)
        {
            ProtoBuf.Serializer.Serialize(oStream, Data);
        }

        override public void DeSerialize(System.IO.MemoryStream oStream)
        {
            Data = ProtoBuf.Serializer.Deserialize<GuildBestCardsNtf>(oStream);
        }

        override public void Process()
        {
            Process_PtcM2C_GuildBestCardsNtfMs.Process(this);
        }
    }

    class Process_PtcM2C_GuildBestCardsNtfMs
    {
        public static void Process(PtcM2C_GuildBestCardsNtfMs roPtc)
        {
            // match_type 1 is checked first and wins over type; type is read only when match_type
            // is not 1. For example, match_type 0 with type 1 goes to XGuildJockerMatchDocument,
            // while match_type 1 with type 0 goes to XJokerKingDocument. Any other combination,
            // such as match_type 0 with type 2, changes nothing.
            if (roPtc.Data.match_type == 1)
            {
                XDocuments.GetSpecificDocument<XJokerKingDocument>(XJokerKingDocument.uuID).SetBestJocker(roPtc.Data.bestcards, roPtc.Data.bestrole);
            }
            else if (roPtc.Data.type == 0)
            {
                XDocuments.GetSpecificDocument<XGuildJokerDocument>(XGuildJokerDocument.uuID).SetBestCard(roPtc.Data.bestcards, roPtc.Data.bestrole);
            }
            else if (roPtc.Data.type == 1)
            {
                XDocuments.GetSpecificDocument<XGuildJockerMatchDocument>(XGuildJockerMatchDocument.uuID).SetBestJocker(roPtc.Data.bestcards, roPtc.Data.bestrole);
            }
        }
    }
}
