/*
 * Item relieve request: Serialize writes oArg, DeSerialize fills oRes, and Process runs the base
 * Process and then the reply handler with both; on timeout only oArg is passed.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	class RpcC2G_RelieveItem : Rpc
	{
		public RpcC2G_RelieveItem()
		{
		}

		public override uint GetRpcType()
		{
			return 51166u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<RelieveItemArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<RelieveItemRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_RelieveItem.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_RelieveItem.OnTimeout(this.oArg);
		}

		/// <summary>
		/// Remains null until DeSerialize runs.
		/// </summary>
		public RelieveItemRes oRes;

		public RelieveItemArg oArg = new RelieveItemArg();
	}
}
