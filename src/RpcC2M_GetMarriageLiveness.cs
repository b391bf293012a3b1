/*
 * Wraps the marriage liveness query. The request in oArg is protobuf-encoded on send and the reply
 * is decoded into oRes. Process runs base.Process before the processor forwards oRes alone to the
 * wedding document.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2M_GetMarriageLiveness : Rpc
	{
		/// <summary>
		/// Null until a reply is decoded; the processor treats null as failure.
		/// </summary>
		public TALNEVEX.GetMarriageLivenessRes oRes;
		public TALNEVEX.GetMarriageLivenessArg oArg = new TALNEVEX.GetMarriageLivenessArg();

		public override uint GetRpcType()
		{
			return 30055u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GetMarriageLivenessArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.GetMarriageLivenessRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetMarriageLiveness.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetMarriageLiveness.OnTimeout(this.oArg);
		}
	}
}
