using XUtliPoolLib;

namespace XMainClient
{
	internal class XEquipCreateDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XEquipCreateDocument");

		public override uint ID
		{
			get
			{
				return XEquipCreateDocument.uuID;
			}
		}

		public static XEquipCreateDocument Doc
		{
			get
			{
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XEquipCreateDocument.uuID) as XEquipCreateDocument;
			}
		}

		// The item id of the coin that making equipment costs, from the config.
		public static int CoinId
		{
			get
			{
				return XSingleton<XGlobalConfig>.singleton.GetInt("EquipCreateCoinId");
			}
		}
	}
}
