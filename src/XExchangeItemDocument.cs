/*
 * Holds the latest guild camp party trade notice from the server, replacing the previous one on
 * each call. TradeData is null until the first notice arrives.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XExchangeItemDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XExchangeItemDocument");

		public override uint ID
		{
			get
			{
				return XExchangeItemDocument.uuID;
			}
		}

		public GuildCampPartyTradeNotifyArg TradeData { get; private set; }

		public void OnServerDataGet(GuildCampPartyTradeNotifyArg data)
		{
			this.TradeData = data;
		}
	}
}
