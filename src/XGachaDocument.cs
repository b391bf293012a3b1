/*
 * Client-side state for the gacha feature. It loads two static tables asynchronously and keeps the
 * per-type gacha info and the last draw result sent to it. Draw requests are throttled to one
 * every 3 seconds. Results are shown by playing a cutscene with the game camera on, hiding the UI
 * just after the start, and restoring it through a timer set just before the cutscene ends.
 */
using System.Collections.Generic;
using TALNEVEX;
using UnityEngine;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
namespace XMainClient
{
	internal class XGachaDocument : XDocComponent
	{
		/// <summary>
		/// Shared by all instances and derived by hashing the class name with XHash.
		/// </summary>
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGachaDocument");
		public override uint ID
		{
			get
			{
				return XGachaDocument.uuID;
			}
		}
		public List<ItemBrief> CachedGachaResult = new List<ItemBrief>();
		public List<GachaTypeInfo> GachaData = new List<GachaTypeInfo>();
		/// <summary>
		/// These tables are static, so every instance shares one copy, filled by Execute.
		/// </summary>
		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();
		private static GachaTable m_GachaTable = new GachaTable();
		private static GachaPrizeList m_GachaPrizeList = new GachaPrizeList();
		public GameMallGachaHandler HandleView;
		public List<uint> showitemlist = new List<uint>();
		private float LastGachaTime;
		public bool ShowGachaResultFrame;

		public GachaTable GachaConfig
		{
			get
			{
				return XGachaDocument.m_GachaTable;
			}
		}

		/// <summary>
		/// Both tables are queued, then the loader runs once; the callback goes only to the
		/// loader's Execute.
		/// </summary>
		public static void Execute(OnLoadedCallback callback = null)
		{
			XGachaDocument.AsyncLoader.AddTask("Table/GachaConfig", XGachaDocument.m_GachaTable, false);
			XGachaDocument.AsyncLoader.AddTask("Table/GachaPrizeList", XGachaDocument.m_GachaPrizeList, false);
			XGachaDocument.AsyncLoader.Execute(callback);
		}

		/// <summary>
		/// Returns the first row whose GachaType matches, or null if none does.
		/// </summary>
		public GachaTable.RowData GetGachaTableByType(uint type)
		{
			for (int i = 0; i < XGachaDocument.m_GachaTable.Table.Length; i++)
			{
				bool flag = XGachaDocument.m_GachaTable.Table[i].GachaType == type;
				if (flag)
				{
					return XGachaDocument.m_GachaTable.Table[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Copies the items into the cached list instead of keeping the caller's list, then plays
		/// the cutscene with a fade at the end.
		/// </summary>
		public void SetGachaResultData(List<ItemBrief> itemList)
		{
			this.ShowGachaResultFrame = true;
			this.CachedGachaResult.Clear();
			for (int i = 0; i < itemList.Count; i++)
			{
				this.CachedGachaResult.Add(itemList[i]);
			}
			this.PlayLotteryCutscene("CutScene/Spirit_lottery_cutscene_fall_diamond_JP_Niudan", false, true);
			// The restore timer reads the cutscene length after Start; for a length of 4 s it
			// fires at 3.95 s.
			XSingleton<XTimerMgr>.singleton.SetTimer(XSingleton<XCutScene>.singleton.Length - 0.05f, new XTimerMgr.ElapsedEventHandler(this.RestoreGachaUI), null);
		}

		/// <summary>
		/// The old list is cleared, then the caller's list is stored by reference, so later changes
		/// to it show here. The view refreshes only when it is visible.
		/// </summary>
		public void SetGachaData(List<GachaTypeInfo> list)
		{
			this.GachaData.Clear();
			this.GachaData = list;
			bool flag = this.HandleView != null && this.HandleView.IsVisible();
			if (flag)
			{
				this.HandleView.RefreshUi();
			}
		}

		/// <summary>
		/// Linear scan; returns the first entry with this type, or null.
		/// </summary>
		public GachaTypeInfo QueryGachaDataByType(uint type)
		{
			for (int i = 0; i < this.GachaData.Count; i++)
			{
				bool flag = type == this.GachaData[i].type;
				if (flag)
				{
					return this.GachaData[i];
				}
			}
			return null;
		}

		private void RestoreGachaUI(object o)
		{
			this.RestoreUI(null);
			bool flag = this.HandleView != null && this.HandleView.IsVisible();
			if (flag)
			{
				this.HandleView.ShowResultFrame();
			}
		}

		/// <summary>
		/// Turns off the camera that PlayLotteryCutscene enabled, then brings back all UI.
		/// </summary>
		private void RestoreUI(object o = null)
		{
			XSingleton<XScene>.singleton.GameCamera.UnityCamera.enabled = false;
			XSingleton<UIManager>.singleton.RestoreAllUIWithOutCall();
		}

		public void QueryGachaInfo(uint gachaType)
		{
			RpcC2G_querygacha rpcC2G_querygacha = new RpcC2G_querygacha();
			rpcC2G_querygacha.oArg.query_type = GachaQueryType.GachaQueryInfo;
			rpcC2G_querygacha.oArg.type = gachaType;
			XSingleton<XClientNetwork>.singleton.Send(rpcC2G_querygacha);
		}

		/// <summary>
		/// Requests closer than 3 s apart are dropped silently. With LastGachaTime = 10, a call at
		/// 12 is ignored and a call at 13.5 is sent.
		/// </summary>
		public void SendGaChaRpc(uint gachaType, GachaQueryType queryType)
		{
			bool flag = Time.time - this.LastGachaTime < 3f;
			if (!flag)
			{
				this.ShowGachaResultFrame = true;
				this.LastGachaTime = Time.time;
				RpcC2G_querygacha rpcC2G_querygacha = new RpcC2G_querygacha();
				rpcC2G_querygacha.oArg.query_type = queryType;
				rpcC2G_querygacha.oArg.type = gachaType;
				XSingleton<XClientNetwork>.singleton.Send(rpcC2G_querygacha);
			}
		}

		private void RestoreGachaResultUI(object o)
		{
			// The timer state is the boxed int passed by EpicSpriteShow; unboxing throws if
			// another type arrives.
			int id = (int)o;
		}

		/// <summary>
		/// Returns null if the effect could not be created; otherwise plays it at the parent's
		/// origin with unit scale.
		/// </summary>
		public XFx CreateAndPlayFx(string path, Transform parent)
		{
			XFx xFx = XSingleton<XFxMgr>.singleton.CreateFx(path, null, true);
			bool flag = xFx == null;
			XFx result;
			if (flag)
			{
				result = null;
			}
			else
			{
				xFx.Play(parent, Vector3.zero, Vector3.one, 1f, true, false);
				result = xFx;
			}
			return result;
		}

		public void DestroyFx(XFx fx)
		{
			bool flag = fx == null;
			if (!flag)
			{
				XSingleton<XFxMgr>.singleton.DestroyFx(fx, true);
			}
		}

		/// <summary>
		/// Same cutscene as a normal draw but without the end fade; the id travels to the timer as
		/// its state object.
		/// </summary>
		public void EpicSpriteShow(int id)
		{
			this.PlayLotteryCutscene("CutScene/Spirit_lottery_cutscene_fall_diamond_JP_Niudan", false, false);
			XSingleton<XTimerMgr>.singleton.SetTimer(XSingleton<XCutScene>.singleton.Length - 0.05f, new XTimerMgr.ElapsedEventHandler(this.RestoreGachaResultUI), id);
		}

		private void PlayLotteryCutscene(string path, bool bFadeAtBegin, bool bFadeAtEnd)
		{
			XSingleton<XCutScene>.singleton.Start(path, bFadeAtBegin, bFadeAtEnd);
			XSingleton<XScene>.singleton.GameCamera.UnityCamera.enabled = true;
			// The hide runs on a 0.05 s timer, so the UI disappears just after the cutscene
			// starts, not within this call.
			XSingleton<XTimerMgr>.singleton.SetTimer(0.05f, new XTimerMgr.ElapsedEventHandler(this.HideAllUIWithOutCall), null);
		}

		private void HideAllUIWithOutCall(object o)
		{
			XSingleton<UIManager>.singleton.HideAllUIWithOutCall();
		}

		/// <summary>
		/// Returns the shared showitemlist, so the next call overwrites the list a caller got
		/// earlier. Rows match on period, not on a gacha type column.
		/// </summary>
		public List<uint> ShowDropList(uint type)
		{
			this.showitemlist.Clear();
			for (int i = 0; i < XGachaDocument.m_GachaPrizeList.Table.Length; i++)
			{
				GachaPrizeList.RowData rowData = XGachaDocument.m_GachaPrizeList.Table[i];
				bool flag = rowData.period == type;
				if (flag)
				{
					this.showitemlist.Add(rowData.ItemID);
				}
			}
			return this.showitemlist;
		}

		/// <summary>
		/// First row with this item id wins; an item not in the table gets quality 1.
		/// </summary>
		public uint CheckQuality(uint itemid)
		{
			for (int i = 0; i < XGachaDocument.m_GachaPrizeList.Table.Length; i++)
			{
				GachaPrizeList.RowData rowData = XGachaDocument.m_GachaPrizeList.Table[i];
				bool flag = rowData.ItemID == itemid;
				if (flag)
				{
					return rowData.ItemQuality;
				}
			}
			return 1u;
		}

		/// <summary>
		/// Nothing is refreshed after a reconnect.
		/// </summary>
		protected override void OnReconnected(XReconnectedEventArgs arg)
		{
		}
	}
}
