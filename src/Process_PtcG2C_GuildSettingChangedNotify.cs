/*
 * Applies a guild-settings notice to two documents. The guild hall document gets the announcement
 * and icon, and the approval document gets an approval setting built from the notice.
 */
using ProtoBuf;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
namespace XMainClient
{
	class Process_PtcG2C_GuildSettingChangedNotify
	{
		public static void Process(PtcG2C_GuildSettingChangedNotify roPtc)
		{
			XGuildHallDocument specificDocument = XDocuments.GetSpecificDocument<XGuildHallDocument>(XGuildHallDocument.uuID);
			// A null announcement is skipped, which leaves the hall's current text in place, but
			// the icon below is applied every time.
			if (roPtc.Data.annoucement != null)
			{
				specificDocument.OnAnnounceChanged(roPtc.Data.annoucement);
			}
			specificDocument.OnPortraitChanged(roPtc.Data.Icon);
			XGuildApproveDocument specificDocument2 = XDocuments.GetSpecificDocument<XGuildApproveDocument>(XGuildApproveDocument.uuID);
			GuildApproveSetting guildApproveSetting = new GuildApproveSetting();
			// A needApproval of 0 gives autoApprove true, and any other value, such as 1, gives
			// false.
			guildApproveSetting.autoApprove = (roPtc.Data.needApproval == 0);
			guildApproveSetting.PPT = roPtc.Data.RecuitPPT;
			specificDocument2.OnSetApprove(guildApproveSetting);
		}
	}
}
