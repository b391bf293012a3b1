using System;
using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XRechargeDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XRechargeDocument");

		public override uint ID
		{
			get
			{
				return XRechargeDocument.uuID;
			}
		}

		// Whether prices are shown with the extra package's points; nothing in this build turns it on.
		public static bool IsExPackageUsed;

		// Hands the order to the platform's payment. What is bought comes from the server once it is
		// paid, never from this answer.
		public void SDKRecharge(int price, string paramID, PayParamType type)
		{
			this.PayParameter = new PayParameterInfo
			{
				paramID = paramID,
				price = price,
				type = type
			};
			if (!XSingleton<XUpdater.XUpdater>.singleton.XPlatform.Pay(price, paramID, type.ToString()))
			{
				XSingleton<XDebug>.singleton.AddWarningLog("payment not made: ", paramID);
				return;
			}
			// The platform says it is paid: the server verifies it before anything is given.
			this.PendingPayVerify = new PayVerifyArg
			{
				paramID = paramID,
				price = price,
				type = type
			};
			XRechargeDocument.XIAPResendPayInfoToServer();
		}

		// The icon put after a name for its VIP level; a role without VIP gets none.
		public static string GetVIPIconString(uint vip)
		{
			return vip == 0u ? string.Empty : XStringDefineProxy.GetString("VIP_ICON", vip);
		}

		// Buys a limited gift through the platform's payment, as SDKRecharge does; the gift comes
		// from the server once it is paid.
		public void XIAPBuyLimitGift(string paramID, int price)
		{
			this.SDKRecharge(price, paramID, PayParamType.PAY_PARAM_LIST);
		}

		public PayFriendItemArg FriendGoodsOrderArg { get; private set; }

		public PayFriendItemRes FriendGoodsOrder { get; private set; }

		// The order for an item bought for a friend; only the server's answer to its payment gives it.
		public void OnGetBuyGoodsOrder(PayFriendItemArg oArg, PayFriendItemRes oRes)
		{
			if (oRes.ret != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.ret, "fece00");
				return;
			}
			this.FriendGoodsOrderArg = oArg;
			this.FriendGoodsOrder = oRes;
		}

		// The extra diamonds of the pay list, as the last reply carried them; the reply is kept as
		// it came, failures included, and buys nothing.
		public GetPayListExDiamondRes PayListExDiamond { get; private set; }

		public void OnGetPayListExDiamondInfo(GetPayListExDiamondArg oArg, GetPayListExDiamondRes oRes)
		{
			this.PayListExDiamond = oRes;
		}

		public static XRechargeDocument singleton
		{
			get { return XDocuments.GetSpecificDocument<XRechargeDocument>(XRechargeDocument.uuID); }
		}

		// The order the server created last, with the parameters it was asked for.
		public CreateOrderArg CreatedOrderArg;

		public CreateOrderRes CreatedOrder;

		public void OnXIAPCreateOrder(CreateOrderArg oArg, CreateOrderRes oRes)
		{
			this.CreatedOrderArg = oArg;
			this.CreatedOrder = oRes;
		}

		// No order came back: nothing is kept and the player is told it failed.
		public void OnXIAPCreateOrderTimeOut()
		{
			this.CreatedOrderArg = null;
			this.CreatedOrder = null;
			XSingleton<XMainClient.UI.UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
		}

		// The server's answer to the last payment notice; its errcode says whether it was taken.
		public PayNotifyRes PayNotifyResult { get; private set; }

		public void OnPayNotify(PayNotifyArg oArg, PayNotifyRes oRes)
		{
			this.PayNotifyResult = oRes;
		}


		// The VIP level gifts bought.
		public List<uint> BoughtVIPGifts { get; } = new List<uint>();

		public void OnGetVIPGift(uint vipLevel)
		{
			if (!this.BoughtVIPGifts.Contains(vipLevel))
			{
				this.BoughtVIPGifts.Add(vipLevel);
			}
		}

		// The extra package's points and the point rewards already taken.
		public class ExPackageInfo
		{
			public uint totalPoint;

			public List<uint> receivedRewards = new List<uint>();

			public bool HasReceivedPayReward(uint rewardID)
			{
				return this.receivedRewards.Contains(rewardID);
			}
		}

		public ExPackageInfo mExPackageInfo = new ExPackageInfo();

		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		private static PayPointExchange m_PayPointExchange = new PayPointExchange();

		public PayPointExchange PayPointExchange
		{
			get
			{
				return XRechargeDocument.m_PayPointExchange;
			}
		}

		public static void Execute(OnLoadedCallback callback = null)
		{
			XRechargeDocument.AsyncLoader.AddTask("Table/PayPointExchange", XRechargeDocument.m_PayPointExchange);
			XRechargeDocument.AsyncLoader.AddTask("Table/VIPTable", XRechargeDocument.m_VIPTable);
			XRechargeDocument.AsyncLoader.Execute(callback);
		}

		private Action m_ExPackageCallback;

		public void ExPackageRegister(Action callback)
		{
			this.m_ExPackageCallback += callback;
		}

		public void ExPackageUnRegister(Action callback)
		{
			this.m_ExPackageCallback -= callback;
		}

		public void SendGetExPackageInfo()
		{
			XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_GetSeltenorConsumeInfo());
		}

		public void OnGetThridPayInfo(GetSeltenorConsumeInfoRes oRes)
		{
			if (oRes.error != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.error);
				return;
			}
			this.mExPackageInfo.totalPoint = oRes.totalPoint;
			this.mExPackageInfo.receivedRewards = new List<uint>(oRes.receivedRewards);
			if (this.m_ExPackageCallback != null)
			{
				this.m_ExPackageCallback();
			}
		}

		public void SendGetExPackageReward(uint rewardID)
		{
			RpcC2G_GetConsumePointReward rpc = new RpcC2G_GetConsumePointReward();
			rpc.oArg.rewardID = rewardID;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		public void OnGetExPackageReward(GetConsumePointRewardArg oArg, GetConsumePointRewardRes oRes)
		{
			if (oRes.error != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.error);
				return;
			}
			if (!this.mExPackageInfo.HasReceivedPayReward(oArg.rewardID))
			{
				this.mExPackageInfo.receivedRewards.Add(oArg.rewardID);
			}
			if (this.m_ExPackageCallback != null)
			{
				this.m_ExPackageCallback();
			}
		}

		public void RequestExPackage()
		{
			XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_SeltenorBuy());
		}

		// The points that the package brings come through PtcG2C_ExPackagePointChangedNtf.
		public void OnGetExPackageGood(SeltenorBuyArg oArg, SeltenorBuyRes oRes)
		{
			if (oRes.error != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.error);
			}
		}

		// The parameters of the payment asked for last.
		public PayParameterInfo PayParameter { get; private set; }

		// A payment the platform made that the server has not answered yet.
		public PayVerifyArg PendingPayVerify { get; private set; }

		public static void OnXIAPPayVerify()
		{
			XRechargeDocument.singleton.PendingPayVerify = null;
		}

		public static void XIAPResendPayInfoToServer()
		{
			PayVerifyArg pending = XRechargeDocument.singleton.PendingPayVerify;
			if (pending == null)
			{
				return;
			}
			RpcC2M_PayVerify rpc = new RpcC2M_PayVerify();
			rpc.oArg = pending;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		// The server found the payment parameters it holds invalid: they are sent to it again.
		public void PayParameterNtf()
		{
			if (this.PayParameter == null)
			{
				return;
			}
			PtcC2M_PayParameterInfoNtf ptc = new PtcC2M_PayParameterInfoNtf();
			ptc.Data = this.PayParameter;
			XSingleton<XClientNetwork>.singleton.Send(ptc);
		}

		private static VIPTable m_VIPTable = new VIPTable();

		public VIPTable VIPReader
		{
			get
			{
				return XRechargeDocument.m_VIPTable;
			}
		}

		// The player's VIP level as the server last gave it; no message of this build carries it yet.
		public uint VipLevel;
	}
}
