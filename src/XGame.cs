using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGame : XSingleton<XGame>
	{
		public bool Initialized { get; private set; }

		public void Init()
		{
			this.Initialized = true;
			XSingleton<XDebug>.singleton.AddGreenLog("XGame initialised");
		}

		public void Update(float fDeltaT)
		{
			XSingleton<XTimerMgr>.singleton.Update(fDeltaT);
		}
	}
}
