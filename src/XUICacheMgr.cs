using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The systems whose screens are to open again when the game comes back to a stage.
	/// </summary>
	internal class XUICacheMgr : XSingleton<XUICacheMgr>
	{
		private readonly List<KeyValuePair<XSysDefine, EXStage>> _cached = new List<KeyValuePair<XSysDefine, EXStage>>();

		public void CacheUI(XSysDefine sys, EXStage stage)
		{
			KeyValuePair<XSysDefine, EXStage> entry = new KeyValuePair<XSysDefine, EXStage>(sys, stage);
			if (!this._cached.Contains(entry))
			{
				this._cached.Add(entry);
			}
		}
	}
}
