/*
 * Cut page item request: Serialize writes oArg and DeSerialize reads oRes; Process runs the base
 * Process and then the reply handler, and a timeout calls its handler with oArg alone.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XUtliPoolLib;

namespace XMainClient
{
	class RpcC2G_SetCutPageItem : Rpc
	{
		public RpcC2G_SetCutPageItem()
		{
		}

		public override uint GetRpcType()
		{
			return 41564u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SetCutPageItemArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<SetCutPageItemRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_SetCutPageItem.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_SetCutPageItem.OnTimeout(this.oArg);
		}

		/// <summary>
		/// Not initialised, so it is null before a reply arrives.
		/// </summary>
		public SetCutPageItemRes oRes;

		public SetCutPageItemArg oArg = new SetCutPageItemArg();
	}
}
