namespace XMainClient
{
	internal static class XOutlookHelper
	{
		// An entity plays a clip of its own only when it has a presentation that lists its clips.
		public static bool CanPlaySpecifiedAnimation(XEntity entity)
		{
			return entity != null && entity.Present != null && entity.Present.PresentLib != null;
		}

		// The outlook the server sends replaces the parts of the role's look that it carries: the
		// fashions it shows.
		public static void SetOutLookReplace(XAttributes attr, XEntity entity, TALNEVEX.OutLook outlook)
		{
			if (attr == null || outlook == null || outlook.display_fashion == null)
			{
				return;
			}
			attr.Outlook.DisplayFashions.Clear();
			attr.Outlook.DisplayFashions.AddRange(outlook.display_fashion.display_fashions);
		}
	}
}
