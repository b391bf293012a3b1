using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The game's systems: the red point each one's document sets, and the red point its entries show.
	/// </summary>
	internal class XGameSysMgr : XSingleton<XGameSysMgr>
	{
		private readonly Dictionary<XSysDefine, bool> _sysRedPointState = new Dictionary<XSysDefine, bool>();

		private readonly Dictionary<XSysDefine, bool> _redPointState = new Dictionary<XSysDefine, bool>();

		public void SetSysRedPointState(XSysDefine sys, bool state)
		{
			this._sysRedPointState[sys] = state;
		}

		// A system's entries show the state its document set last; no system in this build has
		// subsystems whose states would add to it, nor an entry to redraw.
		public void RecalculateRedPointState(XSysDefine sys, bool bRefreshUI = true)
		{
			bool state;
			this._sysRedPointState.TryGetValue(sys, out state);
			this._redPointState[sys] = state;
		}
	}
}
