/*
 * Claims a dragon guild chest: the TakePartnerChestArg is sent and the TakePartnerChestRes reply
 * is decoded into oRes. A non-success result is shown through ShowErrorCode and stops there. On
 * success, the liveness data object of the dragon guild document receives both the request and the
 * reply.
 */
using System.IO;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class RpcC2G_TakeDragonGuildChest:Rpc
	{
		public TALNEVEX.TakePartnerChestRes oRes = null;
		public TALNEVEX.TakePartnerChestArg oArg = new TALNEVEX.TakePartnerChestArg();
		public RpcC2G_TakeDragonGuildChest()
		{}
		public override uint GetRpcType()
		{
			return 38031u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.TakePartnerChestRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2G_TakeDragonGuildChest.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_TakeDragonGuildChest.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_TakeDragonGuildChest 
	{
		public static void OnReply(TALNEVEX.TakePartnerChestArg oArg, TALNEVEX.TakePartnerChestRes oRes)
		{
			// This reads the result field, not the errorcode field that the turntable replies use.
			if (oRes.result != TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			XDragonGuildDocument.DragonGuildLivenessData.OnTakeDragonGuildChestBack(oArg, oRes);
		}
		public static void OnTimeout(TALNEVEX.TakePartnerChestArg oArg)
		{

		}
    }
}
