/*
 * Presents errors pushed by the server. The ErrorInfo payload is decoded, and
 * Process_PtcM2C_MSErrorNotify decides how to show errorno. Two codes get fixed handling and
 * ERR_VERSION_FAILED is dropped. All other codes go either to a system tip or to ShowErrorCode,
 * chosen by istip.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	class PtcM2C_MSErrorNotify : Protocol
	{
		public PtcM2C_MSErrorNotify()
		{
		}

		public override uint GetProtoType()
		{
            return 48740;
		}

		public override void Serialize(MemoryStream stream)
		{
            Serializer.Serialize<ErrorInfo>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
            Data = Serializer.Deserialize<ErrorInfo>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_MSErrorNotify.Process(this);
		}

		public ErrorInfo Data = new ErrorInfo();
	}

	class Process_PtcM2C_MSErrorNotify
	{
		public static void Process(PtcM2C_MSErrorNotify roPtc)
		{
            // errorno is compared after casting it to ErrorCode, and any value without its own
            // case falls to default.
            switch ((ErrorCode)roPtc.Data.errorno)
            {
                case ErrorCode.ERR_TEAM_LEADER_NOTHELPER:
                    XSingleton<UiUtility>.singleton.ShowSystemTip((ErrorCode)roPtc.Data.errorno, "fece00");
                    break;
                case ErrorCode.ERR_AUCT_AUCTOVER:
                    XSingleton<UiUtility>.singleton.ShowSystemTip((ErrorCode)roPtc.Data.errorno, "fece00");
                    // After the tip, AuctionHouseDocument is asked to refresh its UI.
                    XDocuments.GetSpecificDocument<AuctionHouseDocument>(AuctionHouseDocument.uuID).QueryRefreshUI();
                    break;
                case ErrorCode.ERR_VERSION_FAILED:
                    // Nothing is shown for this code, neither a tip nor an error display.
                    break;
                default:
                    // When istip is true the code appears as a system tip; when false it goes
                    // through ShowErrorCode.
                    if (roPtc.Data.istip)
                    {
                        XSingleton<UiUtility>.singleton.ShowSystemTip((ErrorCode)roPtc.Data.errorno, "fece00");
                    }
                    else
                    {
                        XSingleton<UiUtility>.singleton.ShowErrorCode((ErrorCode)roPtc.Data.errorno);
                    }
                    break;
            }
		}
	}
}
