/*
 * Holds the top rune expedition data. Execute queues the two static tables on a shared loader;
 * once loaded, OnTableLoaded copies them into topDNList and a per-type reward map. Each instance
 * sends requests with an op code, merges each reply's per-type infos into m_infos and refreshes
 * the open view according to the op. A separate first-clear rank query stores its list and
 * refreshes the rank view on request. The selected nest type picks the row and its expedition id.
 */
using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The top rune expeditions: the expeditions of the top rune view (Table/TopDragonNestList) with
	/// their rank rewards, the server's state of each, the first-clear team and the first-clear rank.
	/// </summary>
	internal class XDragonNestDocument : XDocComponent
	{
		/// <summary>
		/// Values start at 1 (ReqInfo 1, ReqDonate 2, TopFirstPass 3); SendTopRuneDN sends them as
		/// uint, and TopDNInfoReply casts the echoed op back to pick the refresh.
		/// </summary>
		public enum TopRuneReqOp
		{
			ReqInfo = 1,
			ReqDonate,
			TopFirstPass
		}

		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XDragonNestDocument");

		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		private static TopDragonNestList m_topDNListTable = new TopDragonNestList();

		private static TopDragonNestRankReward m_topDNRankTable = new TopDragonNestRankReward();

		/// <summary>
		/// Static, so it is shared by all instances; only OnTableLoaded refills it.
		/// </summary>
		public static List<TopDragonNestList.RowData> topDNList = new List<TopDragonNestList.RowData>();

		public static Dictionary<int, List<TopDragonNestRankReward.RowData>> topDNRankDic = new Dictionary<int, List<TopDragonNestRankReward.RowData>>();

		/// <summary>
		/// Keyed by nest type; each successful reply overwrites entries, and none are removed here.
		/// </summary>
		private Dictionary<int, TopDragonNestInfo> m_infos = new Dictionary<int, TopDragonNestInfo>();

		/// <summary>
		/// Set by each rank query and read when a reply arrives, so with two queries in flight the
		/// later flag applies to both replies.
		/// </summary>
		private bool m_showRank;

		public override uint ID
		{
			get
			{
				return XDragonNestDocument.uuID;
			}
		}

		public TopDragonNestDonateArg DonateArg { get; private set; }

		public TopDragonNestDonateRes DonateReply { get; private set; }

		public int CurrTopRuneDNType { get; set; }

		public uint CurTopRuneDNExpID { get; private set; }

		// The first-clear team of the nest last asked for.
		public List<UnitAppearance> heroInfos { get; private set; }

		// The first-clear rank of the nests, from the rank query.
		public List<RankData> RankListData { get; private set; }

		public static void Execute(OnLoadedCallback callback = null)
		{
			XDragonNestDocument.AsyncLoader.AddTask("Table/TopDragonNestList", XDragonNestDocument.m_topDNListTable, false);
			XDragonNestDocument.AsyncLoader.AddTask("Table/TopDragonNestRankReward", XDragonNestDocument.m_topDNRankTable, false);
			XDragonNestDocument.AsyncLoader.Execute(callback);
		}

		public static void OnTableLoaded()
		{
			// Clearing first means a second call rebuilds the data instead of appending to it.
			XDragonNestDocument.topDNList.Clear();
			XDragonNestDocument.topDNList.AddRange(XDragonNestDocument.m_topDNListTable.Table);
			XDragonNestDocument.topDNRankDic.Clear();
			// Groups rows by Type in table order; rows of types 1, 1, 2 give {1: [r1, r2], 2:
			// [r3]}.
			foreach (TopDragonNestRankReward.RowData row in XDragonNestDocument.m_topDNRankTable.Table)
			{
				List<TopDragonNestRankReward.RowData> list;
				if (!XDragonNestDocument.topDNRankDic.TryGetValue(row.Type, out list))
				{
					list = new List<TopDragonNestRankReward.RowData>();
					XDragonNestDocument.topDNRankDic.Add(row.Type, list);
				}
				list.Add(row);
			}
		}

		public List<TopDragonNestList.RowData> GetTopRuneDNList()
		{
			return XDragonNestDocument.topDNList;
		}

		public TopDragonNestList.RowData GetTopDNListRowData(int type)
		{
			// Returns the first row whose Type matches, or null when none does, including before
			// the tables are loaded.
			for (int i = 0; i < XDragonNestDocument.topDNList.Count; i++)
			{
				if (XDragonNestDocument.topDNList[i].Type == type)
				{
					return XDragonNestDocument.topDNList[i];
				}
			}
			return null;
		}

		public TopDragonNestList.RowData GetCurSelectTopDNListRowData()
		{
			return this.GetTopDNListRowData(this.CurrTopRuneDNType);
		}

		// The expedition of the nest type selected.
		public void SetCurTopRuneDNExpId()
		{
			TopDragonNestList.RowData row = this.GetCurSelectTopDNListRowData();
			// Falls back to 0 when the selected type has no row.
			this.CurTopRuneDNExpID = (row != null) ? (uint)row.DragonNestID : 0u;
		}

		public TopDragonNestInfo GetInfoByType(int type)
		{
			TopDragonNestInfo info;
			return this.m_infos.TryGetValue(type, out info) ? info : null;
		}

		public bool IsPass(int type)
		{
			TopDragonNestInfo info = this.GetInfoByType(type);
			// An unknown type counts as not passed.
			return info != null && info.ispass;
		}

		public void SendTopRuneDN(int type, XDragonNestDocument.TopRuneReqOp op)
		{
			RpcC2M_TopDragonNestDonate rpc = new RpcC2M_TopDragonNestDonate();
			rpc.oArg.type = (uint)type;
			rpc.oArg.op = (uint)op;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		// The first-clear rank; showRank opens the rank panel when the reply comes.
		public void SendQueryRankInfoTopRune(uint timeStamp, bool showRank)
		{
			this.m_showRank = showRank;
			RpcC2M_ClientQueryRankListNtf rpc = new RpcC2M_ClientQueryRankListNtf();
			rpc.oArg.RankType = (uint)RankeType.FirstPassRank;
			rpc.oArg.TimeStamp = timeStamp;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		public void OnGetRankList(ClientQueryRankListRes oRes)
		{
			// A missing rank list becomes an empty list, so readers can iterate without a null
			// check.
			this.RankListData = (oRes.RankList != null) ? oRes.RankList.RankData : new List<RankData>();
			if (this.m_showRank && DlgBase<XDragonNestTopRuneView, XDragonNestTopRuneBehaviour>.singleton.IsVisible())
			{
				DlgBase<XDragonNestTopRuneView, XDragonNestTopRuneBehaviour>.singleton.RefreshRankView();
			}
		}

		public void TopDNInfoReply(TopDragonNestDonateArg oArg, TopDragonNestDonateRes oRes)
		{
			// Arg and reply are stored even on error, since this comes before the check; m_infos
			// and the view change only on success.
			this.DonateArg = oArg;
			this.DonateReply = oRes;
			if (oRes.error != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.error);
				return;
			}
			for (int i = 0; i < oRes.infos.Count; i++)
			{
				this.m_infos[(int)oRes.infos[i].type] = oRes.infos[i];
			}
			XDragonNestTopRuneView view = DlgBase<XDragonNestTopRuneView, XDragonNestTopRuneBehaviour>.singleton;
			// Ops outside the enum only merge infos; heroInfos changes only on TopFirstPass.
			switch ((XDragonNestDocument.TopRuneReqOp)oArg.op)
			{
			case XDragonNestDocument.TopRuneReqOp.ReqInfo:
				if (view.IsVisible())
				{
					view.RefreshUI();
				}
				break;
			case XDragonNestDocument.TopRuneReqOp.ReqDonate:
				if (view.IsVisible())
				{
					view.RefreshSugPPT();
					view.RefreshProgress();
				}
				break;
			case XDragonNestDocument.TopRuneReqOp.TopFirstPass:
				this.heroInfos = oRes.heroinfos;
				if (view.IsVisible())
				{
					view.FillAvata();
				}
				break;
			}
		}

		public NewDragonTopInfo DragonNestNewInfo { get; private set; }

		public void SetDragonNestNewInfo(NewDragonTopInfo info)
		{
			this.DragonNestNewInfo = info;
		}
	}
}
