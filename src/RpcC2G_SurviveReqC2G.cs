/*
 * Serializes a SurviveReqArg, decodes the SurviveReqRes reply into oRes, and runs the base Rpc
 * processing. The OnReply and OnTimeout handlers in Process_RpcC2G_SurviveReqC2G have empty
 * bodies, so neither a reply nor a timeout changes client state here.
 */
using System.IO;

namespace XMainClient
{
	internal class RpcC2G_SurviveReqC2G:Rpc
	{
		public TALNEVEX.SurviveReqRes oRes = null;
		public TALNEVEX.SurviveReqArg oArg = new TALNEVEX.SurviveReqArg();
		public RpcC2G_SurviveReqC2G()
		{}
		public override uint GetRpcType()
		{
			return 19408u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.SurviveReqRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2G_SurviveReqC2G.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_SurviveReqC2G.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_SurviveReqC2G 
	{
		public static void OnReply(TALNEVEX.SurviveReqArg oArg, TALNEVEX.SurviveReqRes oRes)
		{
		}

		public static void OnTimeout(TALNEVEX.SurviveReqArg oArg)
		{

		}
    }
}
