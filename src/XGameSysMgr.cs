using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The game's systems and the player level at which each opens (Table/SystemList, a row by
	/// system name); a system without a row does not open.
	/// </summary>
	internal class XGameSysMgr : XSingleton<XGameSysMgr>
	{
		private SystemList _systemList;

		private SystemList SystemList
		{
			get
			{
				if (this._systemList == null)
				{
					this._systemList = new SystemList();
					XTableAsyncLoader loader = new XTableAsyncLoader();
					loader.AddTask("Table/SystemList", this._systemList, false);
					loader.Execute(null);
				}
				return this._systemList;
			}
		}

		public bool IsSystemOpened(XSysDefine sys)
		{
			SystemList.RowData row = this.SystemList.GetBySysName(sys.ToString());
			return row != null && XSingleton<XAttributeMgr>.singleton.XPlayerData.Level >= row.OpenLevel;
		}

		public int GetSysOpenLevel(int sysID)
		{
			SystemList.RowData row = this.SystemList.GetBySysName(((XSysDefine)sysID).ToString());
			return row == null ? 0 : (int)row.OpenLevel;
		}
	}
}
