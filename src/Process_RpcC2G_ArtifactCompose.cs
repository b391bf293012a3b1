/*
 * Passes each ArtifactCompose reply, together with the type sent in the request, straight to
 * ArtifactComposeDocument.Doc without checking its error code here; timeouts are ignored.
 */
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XUpdater;
using XUtliPoolLib;
namespace XMainClient
{
    class Process_RpcC2G_ArtifactCompose
    {
        public static void OnReply(ArtifactComposeArg oArg, ArtifactComposeRes oRes)
        {
            ArtifactComposeDocument.Doc.OnReqCoposeArtifactBack(oArg.type, oRes);
        }
        public static void OnTimeout(ArtifactComposeArg oArg)
        {
        }
    }
}
