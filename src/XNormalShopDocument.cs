using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XNormalShopDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XNormalShopDocument");

		public override uint ID
		{
			get
			{
				return XNormalShopDocument.uuID;
			}
		}

		public static BackShopData BackShopData { get; private set; }

		public GetPartnerShopArg GoodsListArg { get; private set; }

		public GetPartnerShopRes GoodsList { get; private set; }

		public BuyPartnerShopItemArg LastBuyArg { get; private set; }

		public BuyPartnerShopItemRes LastBuy { get; private set; }

		public static void OnBackShopDataNtf(BackShopData data)
		{
			XNormalShopDocument.BackShopData = data;
		}

		public void OnGetGoodsList(GetPartnerShopArg oArg, GetPartnerShopRes oRes)
		{
			this.GoodsListArg = oArg;
			this.GoodsList = oRes;
		}

		public void OnGetBuy(BuyPartnerShopItemArg oArg, BuyPartnerShopItemRes oRes)
		{
			this.LastBuyArg = oArg;
			this.LastBuy = oRes;
		}
	}
}
