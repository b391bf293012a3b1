/*
 * Keeps the client-side state for an anniversary treasure-hunt activity: its prize grid, today and
 * total rank lists, draw records and the latest draw results. Execute must load the four static
 * tables first, because InitServerData and the lookup methods read rows from them. InitServerData
 * builds the static grid with a shuffled order inside each line. SyncItemData then fills in
 * remaining counts for that grid, matched by id. Each server-driven method replaces its lists and
 * then redraws View only when the view is visible. TreasureHuntOper is the outgoing request that
 * triggers these updates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;

namespace XMainClient
{
	public class TreasureBasedata
	{
		public int id;
		public int itemid;
		public int itemcount;
		public int line;
		public int total;
		public int current;
		public int random;
	}

	public class TreasureRankData
	{
		public uint count;
		public ulong roleID;
		public int rank;
		public string name;
	}

	public class TreasureRecordData
	{
		public string name;
		public uint itemid;
		public uint itemcount;
		public bool isbig;
	}

	public class TreasureRewardData
	{
		public uint id;
		public bool isbig;
	}

	internal class XAnniversaryTreasureDocument : XDocComponent
	{
		public static List<TreasureBasedata> list = new List<TreasureBasedata>();
		/// <summary>
		/// Scratch buffer reused for each line in InitServerData; it is cleared per line, so it
		/// holds no data between calls.
		/// </summary>
		private List<TreasureBasedata> templist = new List<TreasureBasedata>();
		private List<TreasureRankData> m_TodayRanklist = new List<TreasureRankData>();
		private List<TreasureRankData> m_TotalRanklist = new List<TreasureRankData>();
		private List<TreasureRecordData> m_Recordlist = new List<TreasureRecordData>();
		private List<TreasureRecordData> m_BigRecordlist = new List<TreasureRecordData>();
		private List<TreasureRewardData> m_Rewardlist = new List<TreasureRewardData>();
		public static readonly uint uuID = XCommon.singleton.XHash("XAnniversaryTreasureDocument");
		public XAnniversaryTreasureView View;

		/// <summary>
		/// The loader and the tables are static, so every instance shares the same loaded table
		/// data.
		/// </summary>
		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();
		static TreasuresTable m_TreasuresTable = new TreasuresTable();
		static TreasuresItem m_TreasuresItem = new TreasuresItem();
		static TreasureRankReward m_TreasureRankReward = new TreasureRankReward();
		static PayTreasureTable m_PayTreasureTable = new PayTreasureTable();

		private TreasureRankData m_MyRankInfo = new TreasureRankData();

		public bool ShowRewardItem = false;
		/// <summary>
		/// Static, so the current reward value is shared across instances like the static grid
		/// list.
		/// </summary>
		public static uint m_CurrentReward = 0;
		public bool isChest = false;
		public uint Chestitemid = 0;
		public uint Chestitemcount = 0;
		public uint LeftTime = 0u;
		public bool RedPoint = false;

		public override uint ID { get { return uuID; } }

		public TreasureRankData MyRankInfo
		{
			get { return m_MyRankInfo; }
		}
		public List<TreasureRankData> TodayRanklist
		{
			get { return m_TodayRanklist; }
		}
		public List<TreasureRankData> TotalRanklist
		{
			get { return m_TotalRanklist; }
		}
		public List<TreasureRecordData> Recordlist
		{
			get { return m_Recordlist; }
		}
		
		public List<TreasureRecordData> BigRecordlist
		{
			get { return m_BigRecordlist; }
		}
		public List<TreasureRewardData> Rewardlist
		{
			get { return m_Rewardlist; }
		}
		public PayTreasureTable PayTable
		{
			get { return m_PayTreasureTable; }
		}

		/// <summary>
		/// Queues the four table loads and starts the loader, passing callback on to it; the table
		/// lookups below depend on these loads.
		/// </summary>
		public static void Execute( OnLoadedCallback callback = null)
		{
			AsyncLoader.AddTask("Table/TreasuresTable", m_TreasuresTable);
			AsyncLoader.AddTask("Table/TreasuresItem", m_TreasuresItem);
			AsyncLoader.AddTask("Table/TreasureRankReward", m_TreasureRankReward);
			AsyncLoader.AddTask("Table/PayTreasure", m_PayTreasureTable);
			AsyncLoader.Execute(callback);
		}

		protected override void OnReconnected(XReconnectedEventArgs arg)
		{
		}

		public TreasuresItem.RowData GetTreasuresItemDataByID(int id)
		{
			return m_TreasuresItem.GetByID(id);
		}

		/// <summary>
		/// Returns the first row whose type matches and whose inclusive range rank[0]..rank[1]
		/// contains rank, or null when none does; e.g. a row with rank {4,10} matches rank 7 but
		/// not 11.
		/// </summary>
		public TreasureRankReward.RowData GetTreasueRankReward(int type,int rank)
		{
			for (int i = 0; i < m_TreasureRankReward.Table.Length; i++)
			{
				TreasureRankReward.RowData itemdata = m_TreasureRankReward.Table[i];
				if (type == itemdata.type)
				{
					if (itemdata.rank[0] <= rank && rank <= itemdata.rank[1])
					{
						return itemdata;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// reward holds one entry per grid line; the index i becomes each item's line number.
		/// </summary>
		public void InitServerData(uint current, List<TreasuresLines> reward)
		{
			m_CurrentReward = current;

			list.Clear();
			// For each line, items get a random key and are sorted by it, which shuffles their
			// order within that line only; lines stay in server order.
			for (int i = 0; i < reward.Count; i++)
			{
				templist.Clear();
				for (int j = 0; j < reward[i].line.Count; j++)
				{
					TreasuresItemBrief itemData = reward[i].line[j];
					TreasureBasedata data = new TreasureBasedata();
					// GetByID result is used without a null check, so every server item id must
					// exist in the TreasuresItem table.
					TreasuresItem.RowData itemRow = m_TreasuresItem.GetByID((int)itemData.id);
					data.id = (int)itemData.id;
					data.itemid = itemRow.ItemID;
					data.itemcount = itemRow.ItemCount;
					data.total = itemRow.Count;
					data.line = i;
					data.random = XCommon.singleton.RandomInt(0, 10);
					templist.Add(data);
				}

				templist.Sort(CompareBaseData);
				// Fresh objects are copied into list, so the stored entries keep random and
				// current at 0 until SyncItemData sets current.
				for (int j = 0; j < templist.Count; j++)
				{
					TreasureBasedata temp = templist[j];
					TreasureBasedata data = new TreasureBasedata();
					TreasuresItem.RowData itemRow = m_TreasuresItem.GetByID((int)temp.id);
					data.id = temp.id;
					data.itemid = itemRow.ItemID;
					data.itemcount = itemRow.ItemCount;
					data.total = itemRow.Count;
					data.line = i;
					list.Add(data);
				}
			}

			if (View != null && View.IsVisible())
			{
				View.RefreshUI((int)m_CurrentReward, list);
			}
		}
		private int CompareBaseData(TreasureBasedata x, TreasureBasedata y)
		{
			// Keys come from RandomInt(0, 10), so the subtraction cannot overflow.
			return x.random - y.random;
		}

		public void SyncItemData(uint current, uint resettime, List<TreasuresLines> reward, bool isrefresh)
		{
			// A refresh only asks the view to reload; current, resettime and reward are ignored on
			// this path.
			if (isrefresh)
			{
				if (View != null && View.IsVisible())
				{
					View.RefreshData();
				}
			}
			else
			{
				LeftTime = resettime;
				m_CurrentReward = current;
				for (int i = 0; i < reward.Count; i++)
				{
					for (int j = 0; j < reward[i].line.Count; j++)
					{
						// Every list entry with a matching id is updated, so duplicate ids all
						// receive the same count; e.g. total 5 and used 2 give current 3.
						for (int k = 0; k < list.Count; k++)
						{
							if (list[k].id == reward[i].line[j].id)
							{
								list[k].current = list[k].total - (int)reward[i].line[j].used;
							}
						}
					}
				}

				if (View != null && View.IsVisible())
				{
					View.QuickRefreshUI((int)m_CurrentReward, resettime, list);
				}
			}
		}

		public void RefreshRank(ClientQueryRankListRes oRes)
		{
			// On failure a tip is shown and both rank lists keep their old contents.
			if (oRes.ErrorCode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton <UiUtility>.singleton.ShowSystemTip(oRes.ErrorCode, "fece00");
				return;
			}

			if (oRes.RankList == null)
				return;
			// Both lists are cleared on every response, but only the one matching RankType is
			// refilled, so the other stays empty until its own response arrives.
			m_TodayRanklist.Clear();
			m_TotalRanklist.Clear();
			if (oRes.RoleRankData != null)
				m_MyRankInfo = TurnServerRankData(oRes.RoleRankData, (int)(oRes.RoleRankData.Rank + 1));
			else
				m_MyRankInfo = null;
			for (int i = 0; i < oRes.RankList.RankData.Count; i++)
			{
				if (oRes.RankType == (uint)RankeType.TreasureTodayRank)
				{
					// List ranks are 1-based positions in the received order.
					m_TodayRanklist.Add(TurnServerRankData(oRes.RankList.RankData[i], i+1));
				}
				else
				{
					m_TotalRanklist.Add(TurnServerRankData(oRes.RankList.RankData[i], i+1));
				}

			}

			if (View != null && View.IsVisible())
			{
				View.RefreshRankUI((RankeType)oRes.RankType);
			}
		}

		public void RefreshRecord(List<TreasRcd> record,uint op)
		{
			if (record == null) return;
			m_Recordlist.Clear();
			m_BigRecordlist.Clear();
			// Walks the records backwards, so the server's last record is listed first.
			for (int i = record.Count - 1; i >= 0; i--)
			{
				// OP_RCD fills the normal record list; any other op fills the big-prize list. Both
				// are cleared, so only one list holds data after each call.
				if (op == (uint)TreasuresOp.OP_RCD)
				{
					m_Recordlist.Add(TurnServerRewordData(record[i]));
				}
				else
				{
					m_BigRecordlist.Add(TurnServerRewordData(record[i]));
				}
			}

			if (View != null && View.IsVisible())
			{
				View.RefreshRewardUI(op);
			}
		}

		public void RefreshRewardData(List<uint> ids, List<bool> isbig)
		{
			m_Rewardlist.Clear();
			// ids and isbig are paired by index, so isbig must hold at least as many entries as
			// ids.
			for (int i = 0; i < ids.Count; i++)
			{
				TreasureRewardData data = new TreasureRewardData();
				data.id = ids[i];
				data.isbig = isbig[i];
				m_Rewardlist.Add(data);
			}

			if (View != null && View.IsVisible())
			{
				View.ShowResultUI(m_Rewardlist);
			}
		}

		private TreasureRankData TurnServerRankData(RankData data, int rank)
		{
			return new TreasureRankData
			{
				roleID = data.RoleId,
				name = data.RoleName,
				count = data.flowercount,
				rank = rank,
			};
		}

		private TreasureRecordData TurnServerRewordData(TreasRcd record)
		{
			return new TreasureRecordData
			{
				name = record.rolename,
				itemid = record.itemid,
				itemcount = record.itemcount,
				isbig = record.isprize,
			};
		}
		public void TreasureHuntOper(uint op)
		{
			// The flag is set before sending, so it is already true when the server's reply is
			// handled.
			if (op == (uint)TreasuresOp.OP_Refresh)
			{
				ShowRewardItem = true;
			}
			RpcC2M_TreasureHuntOper rpc = new RpcC2M_TreasureHuntOper();
			rpc.oArg.op = op;
			XSingleton<XClientNetwork>.singleton.Send(rpc);		
		}

		public void ReMindOneLight(uint id)
		{
			if (View != null && View.IsVisible())
			{
				View.ReMindOneLight((int)id);
			}
		}
	}
}
