/*
 * Psychic stone return request: oArg is serialized with protobuf, the reply is decoded into oRes,
 * and Process calls the base Process before passing both to the reply handler; a timeout forwards
 * oArg only.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	class RpcC2G_ReturnPsychicStone : Rpc
	{
		public RpcC2G_ReturnPsychicStone()
		{
		}

		public override uint GetRpcType()
		{
			return 38853u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<ReturnPsychicStoneArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<ReturnPsychicStoneRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_ReturnPsychicStone.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_ReturnPsychicStone.OnTimeout(this.oArg);
		}

		/// <summary>
		/// Null until the reply has been decoded into it.
		/// </summary>
		public ReturnPsychicStoneRes oRes;

		public ReturnPsychicStoneArg oArg = new ReturnPsychicStoneArg();
	}
}
