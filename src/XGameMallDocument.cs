/*
 * Holds mall state: the latest item query and buy replies, the purchase count per goods ID, the
 * systems whose shop red point is lit, and back-shop data. The back-shop data is static and shared
 * by all instances. isBuying is cleared whenever a buy reply arrives, whatever the reply contains.
 */
using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGameMallDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGameMallDocument");

		public override uint ID
		{
			get
			{
				return XGameMallDocument.uuID;
			}
		}

		public static BackIBShopData BackShopData { get; private set; }

		public IBQueryItemRes Items { get; private set; }

		public IBBuyItemRes LastBuy { get; private set; }

		public Dictionary<uint, uint> ItemBuyCount = new Dictionary<uint, uint>();

		public HashSet<XSysDefine> ShopRedPoints = new HashSet<XSysDefine>();

		public bool isBuying;

		public bool presentStatus;

		public static void OnBackIBShopDataNtf(BackIBShopData data)
		{
			XGameMallDocument.BackShopData = data;
		}

		public void RespItems(IBQueryItemReq oArg, IBQueryItemRes oRes)
		{
			this.Items = oRes;
		}

		public void OnResBuyItem(IBBuyItemReq oArg, IBBuyItemRes oRes)
		{
			this.isBuying = false;
			this.LastBuy = oRes;
		}

		public void UpdateItemBuyCnt(uint goodsid, uint count)
		{
			// The server's count overwrites any earlier count for that goods ID.
			this.ItemBuyCount[goodsid] = count;
		}

		public void RefreshShopRedPoint(XSysDefine system, bool show)
		{
			// The set keeps each system once, so lighting a system that is already lit, or
			// clearing one that is not lit, does nothing.
			if (show)
			{
				this.ShopRedPoints.Add(system);
			}
			else
			{
				this.ShopRedPoints.Remove(system);
			}
		}
	}
}
