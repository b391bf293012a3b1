/*
 * Pairs a cross GVG operation request with its reply. Both are protobuf-net encoded, and results
 * go to Process_RpcC2M_CrossGvgOper.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using ProtoBuf.Meta;

namespace XMainClient
{
	class RpcC2M_CrossGvgOper : Rpc
	{
		/// <summary>
		/// This same request object is handed to the reply handler alongside oRes.
		/// </summary>
		public CrossGvgOperArg oArg = new CrossGvgOperArg();
		public CrossGvgOperRes oRes;

		public override uint GetRpcType(){return 0x4B05;//19205;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<CrossGvgOperArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<CrossGvgOperRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			// Runs after base.Process, passing both the request and the decoded reply.
			Process_RpcC2M_CrossGvgOper.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_CrossGvgOper.OnTimeout(oArg);
		}
	}
}
