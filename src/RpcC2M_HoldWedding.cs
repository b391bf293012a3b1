/*
 * Request object for holding a wedding. Serialize writes oArg and DeSerialize stores the reply in
 * oRes. Process runs the base step, then the reply handler.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class RpcC2M_HoldWedding : Rpc
	{
		/// <summary>
		/// Null without a decoded reply; the handler shows a failure tip in that case.
		/// </summary>
		public TALNEVEX.HoldWeddingRes oRes;
		public TALNEVEX.HoldWeddingReq oArg = new TALNEVEX.HoldWeddingReq();

		public override uint GetRpcType()
		{
			return 51875u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.HoldWeddingReq>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.HoldWeddingRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_HoldWedding.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_HoldWedding.OnTimeout(oArg);
		}
	}
}
