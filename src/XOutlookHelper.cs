namespace XMainClient
{
	internal static class XOutlookHelper
	{
		// An entity plays a clip of its own only when it has a presentation that lists its clips.
		public static bool CanPlaySpecifiedAnimation(XEntity entity)
		{
			return entity != null && entity.Present != null && entity.Present.PresentLib != null;
		}
	}
}
