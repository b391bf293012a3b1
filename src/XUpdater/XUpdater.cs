using PlatformSDK;
using XUtliPoolLib;

namespace XUpdater
{
	internal class XUpdater : XSingleton<XUpdater>
	{
		public XPlatform XPlatform { get; } = new XPlatform();
	}
}
