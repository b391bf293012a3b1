/*
 * Equipment authentication request: Serialize writes oArg with protobuf, DeSerialize fills oRes
 * from the reply, Process runs the base Process and then passes both to the reply handler, which
 * also reads oArg.uid; a timeout passes oArg alone.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	class RpcC2G_AuthenticateEquip : Rpc
	{
		public RpcC2G_AuthenticateEquip()
		{
		}

		public override uint GetRpcType()
		{
			return 44849u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<AuthenticateEquipArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<AuthenticateEquipRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_AuthenticateEquip.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_AuthenticateEquip.OnTimeout(this.oArg);
		}

		/// <summary>
		/// Null until a reply has been deserialized.
		/// </summary>
		public AuthenticateEquipRes oRes;

		public AuthenticateEquipArg oArg = new AuthenticateEquipArg();
	}
}
