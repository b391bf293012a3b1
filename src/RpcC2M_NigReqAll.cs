/*
 * Nig request: Serialize writes oArg, DeSerialize decodes oRes, and Process calls the base Process
 * and then the reply handler with both; a timeout forwards oArg alone.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	class RpcC2M_NigReqAll : Rpc
	{
		public RpcC2M_NigReqAll()
		{
		}

		public override uint GetRpcType()
		{
			return 1413u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<NigArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<NigRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_NigReqAll.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_NigReqAll.OnTimeout(this.oArg);
		}

		/// <summary>
		/// Holds null until a reply is deserialized.
		/// </summary>
		public NigRes oRes;

		public NigArg oArg = new NigArg();
	}
}
