/*
 * Keeps shop state for the partner shop and the dragon guild shop, each as the last goods list and
 * the last purchase together with the requests; the overloads of OnGetGoodsList and OnGetBuy are
 * told apart only by their argument types. The back shop data is static, so it is shared apart
 * from any instance and is set through a static notice handler. The shop type table is static too:
 * Execute queues it on the shared async loader, and IsShop looks systems up in it.
 */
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

		public GetDragonGuildShopArg DragonGuildGoodsListArg { get; private set; }

		public GetDragonGuildShopRes DragonGuildGoodsList { get; private set; }

		public BuyDragonGuildShopItemArg LastDragonGuildBuyArg { get; private set; }

		public BuyDragonGuildShopItemRes LastDragonGuildBuy { get; private set; }

		public void OnGetGoodsList(GetDragonGuildShopArg oArg, GetDragonGuildShopRes oRes)
		{
			this.DragonGuildGoodsListArg = oArg;
			this.DragonGuildGoodsList = oRes;
		}

		public void OnGetBuy(BuyDragonGuildShopItemArg oArg, BuyDragonGuildShopItemRes oRes)
		{
			this.LastDragonGuildBuyArg = oArg;
			this.LastDragonGuildBuy = oRes;
		}

		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		private static ShopTypeTable m_ShopTypeTable = new ShopTypeTable();

		public static void Execute(OnLoadedCallback callback = null)
		{
			XNormalShopDocument.AsyncLoader.AddTask("Table/ShopTypeTable", XNormalShopDocument.m_ShopTypeTable, false);
			// Runs the queued tasks on the shared loader and passes it the callback, which may be
			// null.
			XNormalShopDocument.AsyncLoader.Execute(callback);
		}

		// A system is a shop when the shop table has a row for it.
		public bool IsShop(XSysDefine system)
		{
			return XNormalShopDocument.m_ShopTypeTable.GetBySystemId(system) != null;
		}
	}
}
