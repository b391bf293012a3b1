/*
 * Request object for wedding invite info. Serialize writes oArg, and DeSerialize stores the
 * decoded reply in oRes. Process and OnTimeout each forward to the static handler.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class RpcC2M_GetWeddingInviteInfo : Rpc
	{
		/// <summary>
		/// Null until DeSerialize runs; the handler checks for null before using it.
		/// </summary>
		public TALNEVEX.GetWeddingInviteInfoRes oRes;
		public TALNEVEX.GetWeddingInviteInfoArg oArg = new TALNEVEX.GetWeddingInviteInfoArg();

		public override uint GetRpcType()
		{
			return 2804u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GetWeddingInviteInfoArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.GetWeddingInviteInfoRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetWeddingInviteInfo.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetWeddingInviteInfo.OnTimeout(oArg);
		}
	}
}
