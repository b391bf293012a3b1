/*
 * Asks the server to open a scene chest and, on a successful reply, tells the level document which
 * scene's chest was fetched. RpcC2G_OpenSceneChest serializes oArg on send, decodes the reply into
 * oRes and hands both to Process_RpcC2G_OpenSceneChest. That handler filters on the result code
 * before touching the document.
 */
using System;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;
namespace XMainClient
{
    // PROTOCOL RPC

    // New Protocol for OpenSceneChest request
    internal class RpcC2G_OpenSceneChest : Rpc
    {
        // Online Game Arg
        public TALNEVEX.OpenSceneChestArg oArg = new TALNEVEX.OpenSceneChestArg();
        // Online Game Res
        public TALNEVEX.OpenSceneChestRes oRes = new TALNEVEX.OpenSceneChestRes();

        public override uint GetRpcType() { return 27401; }
        public override void Serialize(System.IO.MemoryStream stream){ProtoBuf.Serializer.Serialize(stream, this.oArg);}
        public override void DeSerialize(System.IO.MemoryStream stream){this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.OpenSceneChestRes>(stream);}
        public override void Process()
        {
            base.Process();
            Process_RpcC2G_OpenSceneChest.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(System.Object args = null)
        {
            Process_RpcC2G_OpenSceneChest.OnTimeout(this.oArg);
        }
    }

    // New Process for OpenSceneChest request
    internal class Process_RpcC2G_OpenSceneChest
    {
        public static void OnReply(TALNEVEX.OpenSceneChestArg oArg, TALNEVEX.OpenSceneChestRes oRes)
        {
            switch (oRes.result)
            {
                // An invalid request is reported under the handler class's full name, and handling
                // ends there.
                case ErrorCode.ERR_INVALID_REQUEST:
                    {
                        string name = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
                        XSingleton<UiUtility>.singleton.OnGetInvalidRequest(name);
                        return ;
                    }
                default:
                    break;
            }
            // Every other failing code returns here without any message, so only ERR_SUCCESS
            // reaches the document.
            if (oRes.result != ErrorCode.ERR_SUCCESS)
            {
                return;
            }

            // The document is fetched from the game's component container rather than through
            // XDocuments. The as cast gives null when that component is not an XLevelDocument.
            XLevelDocument doc = XSingleton<XGame>.singleton.Doc.GetXComponent(XLevelDocument.uuID) as XLevelDocument;
            doc.OnFetchSceneChestSucc(oArg.sceneID);
        }

        public static void OnTimeout(TALNEVEX.OpenSceneChestArg oArg)
        {
        }
    }
}
