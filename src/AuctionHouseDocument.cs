using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The guild auction: the rewards each guild activity puts up for auction.
	/// </summary>
	internal class AuctionHouseDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("AuctionHouseDocument");

		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		private static GuildAuctReward m_GuildAuctReward = new GuildAuctReward();

		public override uint ID
		{
			get { return AuctionHouseDocument.uuID; }
		}

		public static void Execute(OnLoadedCallback callback = null)
		{
			AsyncLoader.AddTask("Table/GuildAuctReward", m_GuildAuctReward, false);
			AsyncLoader.Execute(callback);
		}

		public List<GuildAuctReward.RowData> GetGuildAuctReward(AuctionActType type)
		{
			List<GuildAuctReward.RowData> list = new List<GuildAuctReward.RowData>();
			for (int i = 0; i < m_GuildAuctReward.Table.Length; i++)
			{
				if (m_GuildAuctReward.Table[i].ActType == (uint)type)
				{
					list.Add(m_GuildAuctReward.Table[i]);
				}
			}
			return list;
		}

		// The guild auction as the server last returned it, with what was asked.
		public TALNEVEX.GuildAuctReqArg LastReqArg { get; private set; }

		public TALNEVEX.GuildAuctReqRes LastReqRes { get; private set; }

		public void OnServerReturn(TALNEVEX.GuildAuctReqArg oArg, TALNEVEX.GuildAuctReqRes oRes)
		{
			this.LastReqArg = oArg;
			this.LastReqRes = oRes;
		}

		// Asks the server again for the guild auction last asked for, so its view shows it anew.
		public void QueryRefreshUI()
		{
			RpcC2M_GuildAuctReqAll rpc = new RpcC2M_GuildAuctReqAll();
			if (this.LastReqArg != null)
			{
				rpc.oArg = this.LastReqArg;
			}
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}
	}
}
