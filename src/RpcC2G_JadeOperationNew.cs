/*
 * Pairs the jade operation request with its reply. Both are protobuf-net encoded, and results and
 * timeouts go to Process_RpcC2G_JadeOperationNew.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using ProtoBuf.Meta;

namespace XMainClient
{
	class RpcC2G_JadeOperationNew : Rpc
	{
		public JadeOperationNewArg oArg = new JadeOperationNewArg();
		/// <summary>
		/// Remains null until a reply stream is deserialized into it.
		/// </summary>
		public JadeOperationNewRes oRes;

		public override uint GetRpcType(){return 0xF8F1;//63729;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<JadeOperationNewArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<JadeOperationNewRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_JadeOperationNew.OnReply(oArg, oRes);
		}

		/// <summary>
		/// The args parameter is unused; the stored oArg goes to the timeout handler.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_JadeOperationNew.OnTimeout(oArg);
		}
	}
}
