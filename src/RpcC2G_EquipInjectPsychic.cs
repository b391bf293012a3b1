/*
 * Psychic injection request: Serialize writes oArg, DeSerialize decodes the reply into oRes, and
 * Process runs the base Process first and then gives both to the reply handler; a timeout forwards
 * only oArg.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	class RpcC2G_EquipInjectPsychic : Rpc
	{
		public RpcC2G_EquipInjectPsychic()
		{
		}

		public override uint GetRpcType()
		{
			return 59920u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<EquipInjectPsychicArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<EquipInjectPsychicRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_EquipInjectPsychic.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_EquipInjectPsychic.OnTimeout(this.oArg);
		}

		/// <summary>
		/// Null until DeSerialize assigns the decoded reply.
		/// </summary>
		public EquipInjectPsychicRes oRes;

		public EquipInjectPsychicArg oArg = new EquipInjectPsychicArg();
	}
}
