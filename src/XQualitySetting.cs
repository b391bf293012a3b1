namespace XMainClient
{
	/// <summary>
	/// The graphics quality settings.
	/// </summary>
	internal class XQualitySetting
	{
		// Whether models cast real-time shadows.
		public static bool _CastShadow;
	}
}
