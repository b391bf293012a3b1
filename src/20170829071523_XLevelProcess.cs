/*
 * Sends a stage count reset request for a stage group and routes the server's reply to the level
 * document. The request type writes oArg when sent, and DeSerialize replaces oRes with the decoded
 * reply; Process then passes both to Process_RpcC2G_StageCountReset.
 */
using System;
using TALNEVEX;
using XUtliPoolLib;
namespace XMainClient
{
    // PROTOCOL RPC

    // New Protocol for StageCountReset request
    internal class RpcC2G_StageCountReset : Rpc
    {
        // Online Game Arg
        public TALNEVEX.StageCountResetArg oArg = new TALNEVEX.StageCountResetArg();
        // Online Game Res
        public TALNEVEX.StageCountResetRes oRes = new TALNEVEX.StageCountResetRes();

        public override uint GetRpcType() { return 8496; }
        public override void Serialize(System.IO.MemoryStream stream){ProtoBuf.Serializer.Serialize(stream, this.oArg);}
        public override void DeSerialize(System.IO.MemoryStream stream){this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.StageCountResetRes>(stream);}
        public override void Process()
        {
            base.Process();
            Process_RpcC2G_StageCountReset.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(System.Object args = null)
        {
            Process_RpcC2G_StageCountReset.OnTimeout(this.oArg);
        }
    }

    // New Process for StageCountReset request
    internal class Process_RpcC2G_StageCountReset
    {
        public static void OnReply(TALNEVEX.StageCountResetArg oArg, TALNEVEX.StageCountResetRes oRes)
        {
            // No error code is checked here. The group id comes from the original request, and the
            // whole response goes to OnResetSceneSucc as received.
            XDocuments.GetSpecificDocument<XLevelDocument>(XLevelDocument.uuID).OnResetSceneSucc(oArg.groupid, oRes);
        }

        public static void OnTimeout(TALNEVEX.StageCountResetArg oArg)
        {
        }
    }
}
