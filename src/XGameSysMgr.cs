using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The game's systems: which of them shows a red point.
	/// </summary>
	internal class XGameSysMgr : XSingleton<XGameSysMgr>
	{
		private readonly Dictionary<XSysDefine, bool> _redPointState = new Dictionary<XSysDefine, bool>();

		// Takes the system's red point again from the document that keeps it. Nothing in this
		// build draws red points later, so bImmediately changes nothing.
		public void RecalculateRedPointState(XSysDefine sys, bool bImmediately = true)
		{
			switch (sys)
			{
			case XSysDefine.XSys_AnniversaryTreasures:
				this._redPointState[sys] = XDocuments.GetSpecificDocument<XAnniversaryTreasureDocument>(XAnniversaryTreasureDocument.uuID).RedPoint;
				break;
			}
		}
	}
}
