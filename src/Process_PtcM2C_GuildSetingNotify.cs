/*
 * Applies a pushed guild-settings change to two documents: the hall document gets the announcement
 * when it is non-null, plus the icon, and the approve document gets a new approval setting.
 */
namespace XMainClient
{
    class Process_PtcM2C_GuildSetingNotify
    {
        public static void Process(PtcM2C_GuildSetingNotify roPtc)
        {
            XGuildHallDocument hallDoc = XDocuments.GetSpecificDocument<XGuildHallDocument>(XGuildHallDocument.uuID);
            if (roPtc.Data.annoucement != null)
            {
                hallDoc.OnAnnounceChanged(roPtc.Data.annoucement);
            }

            hallDoc.OnPortraitChanged(roPtc.Data.Icon);
            XGuildApproveDocument guildApprovedoc = XDocuments.GetSpecificDocument<XGuildApproveDocument>(XGuildApproveDocument.uuID);
            GuildApproveSetting data = new GuildApproveSetting();
            // A needApproval of 0 gives autoApprove true, while 1 or any other nonzero value gives
            // false.
            data.autoApprove = (roPtc.Data.needApproval == 0)?true:false;
            data.PPT = roPtc.Data.RecuitPPT;
            guildApprovedoc.OnSetApprove(data);
        }

    }
}
