/*
 * Pairs the jade compose request with its reply. Both are protobuf-net encoded, and results and
 * timeouts go to Process_RpcC2G_JadeComposeNew.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using ProtoBuf.Meta;

namespace XMainClient
{
	class RpcC2G_JadeComposeNew : Rpc
	{
		public JadeComposeNewArg oArg = new JadeComposeNewArg();
		/// <summary>
		/// Null until DeSerialize assigns the decoded reply.
		/// </summary>
		public JadeComposeNewRes oRes;

		public override uint GetRpcType(){return 0x32DE;//13022;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<JadeComposeNewArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<JadeComposeNewRes>(stream);
		}

		public override void Process()
		{
			// The base Rpc processing runs before OnReply receives oArg and oRes.
			base.Process();
			Process_RpcC2G_JadeComposeNew.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_JadeComposeNew.OnTimeout(oArg);
		}
	}
}
