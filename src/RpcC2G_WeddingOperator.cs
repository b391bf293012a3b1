/*
 * Wraps the wedding operator call, serializing oArg and deserializing the reply into oRes. Process
 * calls base.Process first, then the processor, which sends every reply except invalid-request
 * ones to the wedding document.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2G_WeddingOperator : Rpc
	{
		public TALNEVEX.WeddingOperatorRes oRes;
		public TALNEVEX.WeddingOperatorArg oArg = new TALNEVEX.WeddingOperatorArg();

		public override uint GetRpcType()
		{
			return 38050u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.WeddingOperatorArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.WeddingOperatorRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_WeddingOperator.OnReply(this.oArg, this.oRes);
		}

		/// <summary>
		/// Ignores args and passes oArg to an empty timeout handler.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_WeddingOperator.OnTimeout(this.oArg);
		}
	}
}
