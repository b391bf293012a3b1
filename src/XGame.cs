using System;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGame : XSingleton<XGame>
	{
		public bool Initialized { get; private set; }

		public void Init()
		{
			string server = Environment.GetEnvironmentVariable(XClientNetwork.ServerSetting);
			if (string.IsNullOrEmpty(server))
			{
				XSingleton<XDebug>.singleton.AddWarningLog(XClientNetwork.ServerSetting, " is not set: the client stays offline");
			}
			else
			{
				XSingleton<XClientNetwork>.singleton.Connect(server);
			}
			this.Initialized = true;
			XSingleton<XDebug>.singleton.AddGreenLog("XGame initialised");
		}

		public void Update(float fDeltaT)
		{
			XSingleton<XTimerMgr>.singleton.Update(fDeltaT);
			XSingleton<XClientNetwork>.singleton.Update(fDeltaT);
		}
	}
}
