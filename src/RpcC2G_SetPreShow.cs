/*
 * Sends a SetPreShowArg and forwards the reply to the prerogative document. OnReply looks the
 * document up by its uuID and calls ReceivePreCache with both the original request and the reply,
 * so the document sees what was set alongside the result. No result code is checked here, and a
 * timeout does nothing.
 */
using System.IO;

namespace XMainClient
{
	internal class RpcC2G_SetPreShow:Rpc
	{
		public TALNEVEX.SetPreShowRes oRes = null;
		public TALNEVEX.SetPreShowArg oArg = new TALNEVEX.SetPreShowArg();
		public RpcC2G_SetPreShow()
		{}
		public override uint GetRpcType()
		{
			return 346u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.SetPreShowRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2G_SetPreShow.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_SetPreShow.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_SetPreShow 
	{
		public static void OnReply(TALNEVEX.SetPreShowArg oArg, TALNEVEX.SetPreShowRes oRes)
		{
			XPrerogativeDocument doc = XDocuments.GetSpecificDocument<XPrerogativeDocument>(XPrerogativeDocument.uuID);
			doc.ReceivePreCache(oArg, oRes);
		}
		public static void OnTimeout(TALNEVEX.SetPreShowArg oArg)
		{

		}
    }
}
