/*
 * Sends a Pandora lottery request and handles its reply. Process runs the base Rpc step, then
 * OnReply checks oRes.errorcode. An invalid request is reported by class name, and success passes
 * the won items to PandoraDocument. The two lack-of errors open item access for the missing item,
 * and any other code shows a system tip. OnTimeout receives only the original argument.
 */
using System.Timers;
using System.Diagnostics;
using System.IO;
using System.Reflection;

using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;
namespace XMainClient
{
	class Process_RpcC2G_PandoraLottery
	{
		public static void OnReply(TALNEVEX.PandoraLotteryArg oArg ,TALNEVEX.PandoraLotteryRes oRes)
		{
            // This check comes before the switch, so an invalid request returns early and never
            // reaches the default system tip.
            if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
            {
                // ReflectedType here is Process_RpcC2G_PandoraLottery, so the name passed on is
                // XMainClient.Process_RpcC2G_PandoraLottery.
                var className = MethodBase.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(className);
                return;
            }

            switch (oRes.errorcode)
            {
                case TALNEVEX.ErrorCode.ERR_SUCCESS :
                    XDocuments.GetSpecificDocument<PandoraDocument>(PandoraDocument.uuID).GetPandoraLotteryResult(oRes.items);
                    // The item-display queue is cleared only after the lottery result has been
                    // handed over.
                    XDocuments.GetSpecificDocument<XShowGetItemDocument>(XShowGetItemDocument.uuID).ClearItemQueue();
                    break;
                case TALNEVEX.ErrorCode.ERR_PANDORA_LACKOF_HEART:
                    var doc = XDocuments.GetSpecificDocument<PandoraDocument>(PandoraDocument.uuID);
                    // PandoraID is read from the document's current PandoraData and cast to int
                    // for ShowItemAccess. The fire case below does the same with FireID.
                    XSingleton<UiUtility>.singleton.ShowItemAccess((int)doc.PandoraData.PandoraID);
                    break;
                case TALNEVEX.ErrorCode.ERR_PANDORA_LACKOF_FIRE:
                    var doc2 = XDocuments.GetSpecificDocument<PandoraDocument>(PandoraDocument.uuID);
                    XSingleton<UiUtility>.singleton.ShowItemAccess((int)doc2.PandoraData.FireID);
                    break;
                default:
                    {
                        XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
                        break;
                    }
            }
		}
		public static void OnTimeout(TALNEVEX.PandoraLotteryArg oArg)
		{
		}
	}
	internal class RpcC2G_PandoraLottery : Rpc
	{
		public TALNEVEX.PandoraLotteryArg oArg = new TALNEVEX.PandoraLotteryArg();
		public TALNEVEX.PandoraLotteryRes oRes;
		public override uint GetRpcType(){return 12575u;}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.PandoraLotteryArg>(stream, oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.PandoraLotteryRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2G_PandoraLottery.OnReply(oArg,oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_PandoraLottery.OnTimeout(oArg);
		}
	}
}
