/*
 * On a territory war notice, resets the guild territory record count and picks the territory style
 * from the begin flag.
 */
using XMainClient;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_PtcM2C_NoticeGuildTerrWar
	{
        public static void Process(PtcM2C_NoticeGuildTerrWar roPtc)
        {
            XGuildTerritoryDocument xguildTerrDoc = XDocuments.GetSpecificDocument<XGuildTerritoryDocument>(XGuildTerritoryDocument.uuID);
            // This zeroes a count stored earlier by the NoticeGuildTerrall handler, so whichever
            // notice arrives last decides the value.
            xguildTerrDoc.bHavaTerritoryRecCount = 0;
            // isbegin true selects Guild_Territory_BattleEntry; false selects
            // Guild_Territory_NoBattleEntry.
            xguildTerrDoc.TerritoryStyle = roPtc.Data.isbegin ? XGuildTerritoryDocument.GuildTerritoryStyle.Guild_Territory_BattleEntry : XGuildTerritoryDocument.GuildTerritoryStyle.Guild_Territory_NoBattleEntry;
        }
	}
}
