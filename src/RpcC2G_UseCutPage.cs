/*
 * Use cut page request: Serialize writes oArg, DeSerialize decodes the reply into oRes, and
 * Process calls the base Process and then the reply handler; a timeout passes only oArg.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	class RpcC2G_UseCutPage : Rpc
	{
		public RpcC2G_UseCutPage()
		{
		}

		public override uint GetRpcType()
		{
			return 17381u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<UseCutPageArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<UseCutPageRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_UseCutPage.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_UseCutPage.OnTimeout(this.oArg);
		}

		/// <summary>
		/// Null before any reply is decoded.
		/// </summary>
		public UseCutPageRes oRes;

		public UseCutPageArg oArg = new UseCutPageArg();
	}
}
