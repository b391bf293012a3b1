/*
 * Duel panel request: oArg is serialized with protobuf, oRes is filled from the reply, and Process
 * runs the base Process before the reply handler; a timeout forwards only oArg.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	class RpcC2M_DuelReqAll : Rpc
	{
		public RpcC2M_DuelReqAll()
		{
		}

		public override uint GetRpcType()
		{
			return 26998u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<DuelArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<DuelRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_DuelReqAll.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_DuelReqAll.OnTimeout(this.oArg);
		}

		/// <summary>
		/// Null until DeSerialize runs.
		/// </summary>
		public DuelRes oRes;

		public DuelArg oArg = new DuelArg();
	}
}
