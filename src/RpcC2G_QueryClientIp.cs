/*
 * Defines the client IP query rpc: oArg is serialized on send, the reply is deserialized into
 * oRes, and Process hands both to Process_RpcC2G_QueryClientIp.
 */
using System.IO;
using XUtliPoolLib;
using XMainClient;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2G_QueryClientIp : Rpc
	{
		public QueryClientIpArg oArg = new QueryClientIpArg();
		/// <summary>
		/// Its ip field becomes XChatDocument.m_ClientIP and the argument of the follow-up audio
		/// auth key request.
		/// </summary>
		public QueryClientIpRes oRes;

		public override uint GetRpcType()
		{
			return 24918u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<QueryClientIpArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<QueryClientIpRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_QueryClientIp.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_QueryClientIp.OnTimeout(oArg);
		}
	}
}
