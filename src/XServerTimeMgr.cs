using System;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The server's clock, in seconds since 1970-01-01 UTC.
	/// </summary>
	internal class XServerTimeMgr : XSingleton<XServerTimeMgr>
	{
		public long GetServerTimeNum()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}
	}
}
