/*
 * Sends a GetDanceIdsArg and decodes a GetDanceIdsRes. Process then calls
 * Process_RpcC2M_GetDanceIds.OnReply with the request and the reply.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2M_GetDanceIds : Rpc
	{
		public GetDanceIdsArg oArg = new GetDanceIdsArg();

		/// <summary>
		/// Null until DeSerialize runs; Process passes it on without checking.
		/// </summary>
		public GetDanceIdsRes oRes = null;

		public override uint GetRpcType()
		{
			return 70503u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GetDanceIdsArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<GetDanceIdsRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetDanceIds.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetDanceIds.OnTimeout(this.oArg);
		}
	}
}
