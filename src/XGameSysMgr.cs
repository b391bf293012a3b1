using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The game's systems: which are open to the player and how each is opened.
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

		public OpenSystemTable.RowData GetSystemOpen(XSysDefine sys)
		{
			return this.OpenSystemData.GetBySystemID(sys);
		}

		// A system is open once the player's level reaches the level of its row.
		public bool IsSystemOpened(XSysDefine sys)
		{
			OpenSystemTable.RowData row = this.GetSystemOpen(sys);
			return row != null && XSingleton<XAttributeMgr>.singleton.XPlayerData.Level >= row.PlayerLevel;
		}

		// The screens of the systems that the fishing screen opens are not in this build, so opening
		// one is only told in the log.
		public void OpenSystem(XSysDefine sys, ulong param = 0UL)
		{
			XSingleton<XDebug>.singleton.AddWarningLog("This build has no screen for ", sys.ToString());
		}

		public void OpenGuildSystem(XSysDefine sys)
		{
			this.OpenSystem(sys, 0UL);
		}
	}
}
