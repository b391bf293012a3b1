using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XLevelDoodadMgr : XSingleton<XLevelDoodadMgr>
	{
		// The drops the server announced in this level, in arrival order.
		public List<EnemyDoodadInfo> ServerDoodads { get; } = new List<EnemyDoodadInfo>();

		public void ReceiveDoodadServerInfo(EnemyDoodadInfo info)
		{
			this.ServerDoodads.Add(info);
		}
	}
}
