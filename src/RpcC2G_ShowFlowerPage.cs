/*
 * Wraps the flower page request with protobuf Serialize and DeSerialize for oArg and oRes. Process
 * and OnTimeout call handlers with empty bodies, so the decoded reply is not read there.
 */
using System.IO;
using XUtliPoolLib;
namespace XMainClient
{
	class RpcC2G_ShowFlowerPage : Rpc
	{
		public TALNEVEX.ShowFlowerPageArg oArg = new TALNEVEX.ShowFlowerPageArg();

		public TALNEVEX.ShowFlowerPageRes oRes = new TALNEVEX.ShowFlowerPageRes();

		public override uint GetRpcType()
		{
			return 47831U;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.ShowFlowerPageArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.ShowFlowerPageRes>(stream);
		}

		/// <summary>
		/// Runs base Rpc processing first, then passes both objects to the reply handler.
		/// </summary>
		public override void Process()
		{
			base.Process();
			Process_RpcC2G_ShowFlowerPage.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_ShowFlowerPage.OnTimeout(this.oArg);
		}
	}
}
