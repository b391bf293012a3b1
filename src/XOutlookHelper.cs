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
		// fashions it shows and the state it is in. The player entering or leaving the dragon soul
		// state plays or stops the showcase; the player leaving the fishing state stops fishing.
		public static void SetOutLookReplace(XAttributes attr, XEntity entity, TALNEVEX.OutLook outlook)
		{
			if (attr == null || outlook == null)
			{
				return;
			}
			if (outlook.display_fashion != null)
			{
				attr.Outlook.DisplayFashions.Clear();
				attr.Outlook.DisplayFashions.AddRange(outlook.display_fashion.display_fashions);
			}
			if (outlook.state == null)
			{
				return;
			}
			TALNEVEX.OutLookStateType last = attr.Outlook.state.type;
			TALNEVEX.OutLookStateType type = outlook.state.type;
			attr.Outlook.state.type = type;
			if (entity == null || !entity.IsPlayer || last == type)
			{
				return;
			}
			if (type == TALNEVEX.OutLookStateType.OutLook_DragonSoulSkill || last == TALNEVEX.OutLookStateType.OutLook_DragonSoulSkill)
			{
				XDragonSpiritDocument.OnPlaySkill(type == TALNEVEX.OutLookStateType.OutLook_DragonSoulSkill, entity);
			}
			if (last == TALNEVEX.OutLookStateType.OutLook_Fish)
			{
				XGuildFishingDocument.OnFishingStateStop(type, entity);
			}
		}
	}
}
