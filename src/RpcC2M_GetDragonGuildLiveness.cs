/*
 * Requests dragon guild liveness data and hands a successful reply to the liveness data object on
 * the dragon guild document. Any result other than ERR_SUCCESS is shown through ShowErrorCode and
 * stops processing, so OnGetDragonGuildLivenessInfoBack only sees successful replies.
 */
using System.IO;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class RpcC2M_GetDragonGuildLiveness:Rpc
	{
		public TALNEVEX.GetPartnerLivenessRes oRes = null;
		public TALNEVEX.GetPartnerLivenessArg oArg = new TALNEVEX.GetPartnerLivenessArg();
		public RpcC2M_GetDragonGuildLiveness()
		{}
		public override uint GetRpcType()
		{
			return 16507u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GetPartnerLivenessRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetDragonGuildLiveness.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetDragonGuildLiveness.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_GetDragonGuildLiveness 
	{
		public static void OnReply(TALNEVEX.GetPartnerLivenessArg oArg, TALNEVEX.GetPartnerLivenessRes oRes)
		{
			if (oRes.result != TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			// Only the reply is passed on here; the request in oArg is not.
			XDragonGuildDocument.DragonGuildLivenessData.OnGetDragonGuildLivenessInfoBack(oRes);
		}
		public static void OnTimeout(TALNEVEX.GetPartnerLivenessArg oArg)
		{

		}
    }
}
