using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The game's systems: a system is open from the player level that its row of the open system
	/// table names, and opening one shows its dialog.
	/// </summary>
	internal class XGameSysMgr : XSingleton<XGameSysMgr>
	{
		private OpenSystemTable _openSystemTable;

		// Read from its file the first time it is asked for.
		private OpenSystemTable OpenSystemData
		{
			get
			{
				if (this._openSystemTable == null)
				{
					this._openSystemTable = new OpenSystemTable();
					XTableAsyncLoader loader = new XTableAsyncLoader();
					loader.AddTask("Table/OpenSystem", this._openSystemTable, false);
					loader.Execute(null);
				}
				return this._openSystemTable;
			}
		}

		// A system the table has no row for is not open.
		public bool IsSystemOpened(XSysDefine system)
		{
			OpenSystemTable.RowData row = this.OpenSystemData.GetBySystemID(system.ToString());
			return row != null && XSingleton<XAttributeMgr>.singleton.XPlayerData.Level >= row.PlayerLevel;
		}

		// Shows the dialog of the system; param is what the dialog is opened at.
		public void OpenSystem(XSysDefine system, ulong param = 0UL)
		{
			switch (system)
			{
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
			XSingleton<XDebug>.singleton.AddWarningLog("No dialog in this build shows system ", system.ToString());
		}
	}
}
