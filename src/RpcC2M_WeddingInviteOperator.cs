/*
 * Wraps the wedding invite operation call. Serialize writes oArg and DeSerialize replaces oRes
 * with the decoded reply. Process calls base.Process before the processor forwards replies that
 * are neither null nor invalid-request, together with the request, to the wedding document.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2M_WeddingInviteOperator : Rpc
	{
		/// <summary>
		/// Null until DeSerialize runs; the processor shows a generic failure tip if it is still
		/// null.
		/// </summary>
		public TALNEVEX.WeddingInviteOperatorRes oRes;
		public TALNEVEX.WeddingInviteOperatorArg oArg = new TALNEVEX.WeddingInviteOperatorArg();

		public override uint GetRpcType()
		{
			return 8562u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.WeddingInviteOperatorArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.WeddingInviteOperatorRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_WeddingInviteOperator.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_WeddingInviteOperator.OnTimeout(this.oArg);
		}
	}
}
