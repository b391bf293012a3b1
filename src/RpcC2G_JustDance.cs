/*
 * Sends a JustDanceArg request under RPC id 43613 and decodes the JustDanceRes reply with
 * protobuf-net; on reply it runs the base Rpc processing first, then gives the dance document both
 * the sent argument and the reply through OnJustDance.
 */
using System.IO;
using XUtliPoolLib;
namespace XMainClient
{
    class RpcC2G_JustDance : Rpc
    {
        public TALNEVEX.JustDanceArg oArg = new TALNEVEX.JustDanceArg();
        /// <summary>
        /// Pre-built default, so OnReply never receives null here.
        /// </summary>
        public TALNEVEX.JustDanceRes oRes = new TALNEVEX.JustDanceRes();

        public RpcC2G_JustDance():base()
        {
        }

        public override uint GetRpcType()
        {
            return 43613;
        }

        public override void Serialize(System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, this.oArg);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.JustDanceRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2G_JustDance.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(object args)
        {
            // Only the argument is available on timeout; the args object from the caller is not
            // forwarded.
            Process_RpcC2G_JustDance.OnTimeout(this.oArg);
        }

    }
    class Process_RpcC2G_JustDance
    {
        public static void OnReply(TALNEVEX.JustDanceArg oArg, TALNEVEX.JustDanceRes oRes)
        {
            XDanceDocument doc = XDocuments.GetSpecificDocument<XDanceDocument>(XDanceDocument.uuID);
            doc.OnJustDance(oArg, oRes);
        }
        public static void OnTimeout(TALNEVEX.JustDanceArg oArg)
        {
        }
    }
}
