using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The game's systems: the player level at which each opens (Table/SystemList, a row by system
	/// name; a system without a row does not open) and their red points (a system that has
	/// something for the player to do).
	/// </summary>
	internal class XGameSysMgr : XSingleton<XGameSysMgr>
	{
		private readonly HashSet<XSysDefine> _redPoints = new HashSet<XSysDefine>();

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

		// Takes the system's red point again from the document that keeps it. Nothing in this
		// build draws red points later, so bImmediately changes nothing.
		public void RecalculateRedPointState(XSysDefine sys, bool bImmediately = true)
		{
			switch (sys)
			{
			case XSysDefine.XSys_AnniversaryTreasures:
				this.SetSysRedState(sys, XDocuments.GetSpecificDocument<XAnniversaryTreasureDocument>(XAnniversaryTreasureDocument.uuID).RedPoint);
				break;
			}
		}
	}
}
