/*
 * Updates the guild hall and school point totals in XGuildGrowthDocument on every notification,
 * whoever earned the points.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	class Process_PtcM2C_GuildSchoolHallUpdatePoint
	{
        public static void Process( PtcM2C_GuildSchoolHallUpdatePoint roPtc )
        {
            XGuildGrowthDocument doc = XDocuments.GetSpecificDocument<XGuildGrowthDocument>(XGuildGrowthDocument.uuID);
            doc.SetPoint(roPtc.Data.hallpoint, roPtc.Data.schoolpoint);
            // Only when roleid equals the local player's RoleID are the deltas passed on for the
            // item-gained display, so gains by other members change only the totals.
            if (roPtc.Data.roleid == XSingleton<XAttributeMgr>.singleton.XPlayerData.RoleID)
            {
                doc.CheckShowItemGet(roPtc.Data.deltahallpoint, roPtc.Data.deltaschoolpoint);
            }
        }
	}
}
