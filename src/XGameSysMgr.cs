using System.Collections.Generic;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The game's systems: the player level at which each opens (Table/OpenSystem, a row by system;
	/// a system without a row opens at once), their screens and their red points (a system that
	/// has something for the player to do).
	/// </summary>
	internal class XGameSysMgr : XSingleton<XGameSysMgr>
	{
		private OpenSystemTable _openSystemTable;

		// The red point each system's document set last.
		private readonly Dictionary<XSysDefine, bool> _sysRedPointState = new Dictionary<XSysDefine, bool>();

		private readonly HashSet<XSysDefine> _redPoints = new HashSet<XSysDefine>();

		// Read from its file the first time it is asked for.
		private OpenSystemTable OpenSystemData
		{
			get
			{
				if (this._openSystemTable == null)
				{
					this._openSystemTable = XTableAsyncLoader.Load("Table/OpenSystem", new OpenSystemTable());
				}
				return this._openSystemTable;
			}
		}

		public OpenSystemTable.RowData GetSystemOpen(XSysDefine sys)
		{
			return this.OpenSystemData.GetBySystemID(sys);
		}

		// A system without a row opens at once.
		public int GetSysOpenLevel(int sysID)
		{
			OpenSystemTable.RowData row = this.GetSystemOpen((XSysDefine)sysID);
			return row == null ? 0 : (int)row.PlayerLevel;
		}

		public bool IsSystemOpen(int sysID)
		{
			return XSingleton<XAttributeMgr>.singleton.XPlayerData.Level >= this.GetSysOpenLevel(sysID);
		}

		// A system is open once the player's level reaches the level of its row.
		public bool IsSystemOpened(XSysDefine system)
		{
			return this.IsSystemOpen((int)system);
		}

		public void OpenSystem(int sysID)
		{
			this.OpenSystem((XSysDefine)sysID, 0UL);
		}

		// Shows the dialog of the system; param is what the dialog is opened at. A system whose
		// screen this build does not have is logged.
		public void OpenSystem(XSysDefine system, ulong param = 0UL)
		{
			switch (system)
			{
			case XSysDefine.XSys_BattlePass:
				DlgBase<BattlePassDlg, BattlePassBehaviour>.singleton.SetVisible(true, true);
				return;
			case XSysDefine.XSys_FashionAllRank:
				DlgBase<FashionAllRankView, FashionAllRankBehaviour>.singleton.SetVisible(true, true);
				return;
			case XSysDefine.XSys_WeekFashion:
				DlgBase<WeekFashionShowDlg, WeekFashionShowBehaviour>.singleton.SetVisible(true, true);
				return;
			case XSysDefine.XSys_Mall_CharmPK:
				DlgBase<MallSystemDlg, MallSystemBehaviour>.singleton.ShowShopSystem(system, param);
				return;
			}
			XSingleton<XDebug>.singleton.AddWarningLog("no screen in this build for system ", system.ToString());
		}

		public void OpenGuildSystem(XSysDefine sys)
		{
			this.OpenSystem(sys, 0UL);
		}

		public void SetSysRedPointState(XSysDefine sys, bool state)
		{
			this._sysRedPointState[sys] = state;
		}

		public bool GetSysRedPointState(XSysDefine sys)
		{
			return this._redPoints.Contains(sys);
		}

		public void SetSysRedState(XSysDefine sys, bool state)
		{
			if (state)
			{
				this._redPoints.Add(sys);
			}
			else
			{
				this._redPoints.Remove(sys);
			}
		}

		// Takes the system's red point again from the document that keeps it: a system's red point
		// shows while any of its parts has something to take, as its document counts them; a system
		// without such a document takes the state its document set last. Nothing in this build
		// draws red points later, so bImmediately changes nothing.
		public void RecalculateRedPointState(XSysDefine sys, bool bImmediately = true)
		{
			switch (sys)
			{
			case XSysDefine.XSys_AnniversaryTreasures:
				this.SetSysRedState(sys, XDocuments.GetSpecificDocument<XAnniversaryTreasureDocument>(XAnniversaryTreasureDocument.uuID).RedPoint);
				break;
			case XSysDefine.XSys_DragonSpirit:
				this.SetSysRedState(sys, XDragonSpiritDocument.Doc.IsHadRedPoint());
				break;
			case XSysDefine.XSys_BattlePass:
			{
				XBattlePassDocument doc = XBattlePassDocument.Doc;
				this.SetSysRedState(sys, doc.BookRedPoint || doc.DailyTaskRedPoint || doc.WeekTaskRedPoint || doc.SeasonTaskRedPoint);
				break;
			}
			default:
			{
				bool state;
				this._sysRedPointState.TryGetValue(sys, out state);
				this.SetSysRedState(sys, state);
				break;
			}
			}
		}

		public int GetSystemOpenLevel(XSysDefine sys)
		{
			return this.GetSysOpenLevel((int)sys);
		}
	}
}
