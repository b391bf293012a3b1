using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The graphics quality settings.
	/// </summary>
	internal class XQualitySetting
	{
		// Whether models cast real-time shadows.
		public static bool _CastShadow;

		// A graphics function is on when the config's row named for it says 1.
		public static bool GetQuality(EFun fun)
		{
			return XSingleton<XGlobalConfig>.singleton.GetInt(fun.ToString()) == 1;
		}
	}
}
