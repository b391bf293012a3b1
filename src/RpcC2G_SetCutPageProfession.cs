/*
 * Cut page profession request: Serialize writes oArg with protobuf, DeSerialize decodes oRes, and
 * Process runs the base Process and then hands both to the reply handler; a timeout forwards only
 * oArg.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XUtliPoolLib;

namespace XMainClient
{
	class RpcC2G_SetCutPageProfession : Rpc
	{
		public RpcC2G_SetCutPageProfession()
		{
		}

		public override uint GetRpcType()
		{
			return 22102u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SetCutPageProfessionArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<SetCutPageProfessionRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_SetCutPageProfession.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_SetCutPageProfession.OnTimeout(this.oArg);
		}

		/// <summary>
		/// Stays null until a reply is deserialized.
		/// </summary>
		public SetCutPageProfessionRes oRes;

		public SetCutPageProfessionArg oArg = new SetCutPageProfessionArg();
	}
}
