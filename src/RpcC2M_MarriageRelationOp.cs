/*
 * Wraps the marriage relation operation call. Serialize encodes oArg and the reply is decoded into
 * oRes. Process runs base.Process before the processor screens out null and invalid-request
 * replies and forwards the rest.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2M_MarriageRelationOp : Rpc
	{
		/// <summary>
		/// Its code field is error, which the processor compares against ERR_INVALID_REQUEST.
		/// </summary>
		public TALNEVEX.MarriageRelationOpRes oRes;
		public TALNEVEX.MarriageRelationOpArg oArg = new TALNEVEX.MarriageRelationOpArg();

		public override uint GetRpcType()
		{
			return 24966u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.MarriageRelationOpArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.MarriageRelationOpRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_MarriageRelationOp.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_MarriageRelationOp.OnTimeout(this.oArg);
		}
	}
}
