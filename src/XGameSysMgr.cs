using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The game's systems: which are open to the player and how each is opened, and their red points
	/// (a system that has something for the player to do): the one each system's document sets, and
	/// the one its entries show.
	/// </summary>
	internal class XGameSysMgr : XSingleton<XGameSysMgr>
	{
		private readonly Dictionary<XSysDefine, bool> _sysRedPointState = new Dictionary<XSysDefine, bool>();

		private readonly HashSet<XSysDefine> _redPoints = new HashSet<XSysDefine>();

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

		// Takes the system's red point again from the document that keeps it, or else the state its
		// document set last; no system in this build has subsystems whose states would add to it.
		// Nothing in this build draws red points later, so bImmediately changes nothing.
		public void RecalculateRedPointState(XSysDefine sys, bool bImmediately = true)
		{
			switch (sys)
			{
			case XSysDefine.XSys_AnniversaryTreasures:
				this.SetSysRedState(sys, XDocuments.GetSpecificDocument<XAnniversaryTreasureDocument>(XAnniversaryTreasureDocument.uuID).RedPoint);
				break;
			default:
			{
				bool state;
				this._sysRedPointState.TryGetValue(sys, out state);
				this.SetSysRedState(sys, state);
				break;
			}
			}
		}
	}
}
