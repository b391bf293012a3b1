/*
 * Carries the title messages. A level-up call passes its reply unchecked to
 * XTitleDocument.OnGetTitleLevelUp. A server notice passes its titleID to
 * XTitleDocument.TitleLevelChange. Both handlers look up the document by uuID on every message,
 * and the call's timeout handler is empty.
 */
using System.IO;
using TALNEVEX;
using XMainClient;
using ProtoBuf;
using UnityEngine;

namespace XMainClient
{
    class RpcC2G_TitleLevelUp : Rpc
    {
        public TitleLevelUpArg oArg = new TitleLevelUpArg();
        /// <summary>
        /// Starts as an empty result, so it is non-null until DeSerialize replaces it.
        /// </summary>
        public TitleLevelUpRes oRes = new TitleLevelUpRes();

        public override uint GetRpcType()
        {
            return 24381;
        }

        public override void Serialize(MemoryStream stream)
        {
            // The generic type is inferred from oArg, so this writes a TitleLevelUpArg just like
            // the explicit type arguments used elsewhere.
            Serializer.Serialize(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<TitleLevelUpRes>(stream);
        }

        public override void Process()
        {
            // Base step first, then the request and the decoded reply go to the static handler.
            base.Process();
            Process_RpcC2G_TitleLevelUp.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2G_TitleLevelUp.OnTimeout(this.oArg);
        }
    }

    class Process_RpcC2G_TitleLevelUp
    {
        static public void OnReply(TitleLevelUpArg oArg, TitleLevelUpRes oRes)
        {
            XTitleDocument titledoc = XDocuments.GetSpecificDocument<XTitleDocument>(XTitleDocument.uuID);
            titledoc.OnGetTitleLevelUp(oRes);
        }

        static public void OnTimeout(TitleLevelUpArg oArg)
        {

        }
    }

    class PtcG2C_TitleChangeNotify : Protocol
    {
        public titleChangeData Data = new titleChangeData();

        public override uint GetProtoType()
        {
            return 1040;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize(stream, this.Data);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.Data = Serializer.Deserialize<titleChangeData>(stream);
        }

        public override void Process()
        {
            // Notices skip any base step and go straight to their static handler.
            Process_PtcG2C_TitleChangeNotify.Process(this);
        }
    }

    class Process_PtcG2C_TitleChangeNotify
    {
        static public void Process(PtcG2C_TitleChangeNotify roPtc)
        {
            XTitleDocument titledoc = XDocuments.GetSpecificDocument<XTitleDocument>(XTitleDocument.uuID);
            // Only titleID is taken from the notice; the rest of titleChangeData is not read here.
            titledoc.TitleLevelChange(roPtc.Data.titleID);
        }
    }
}
