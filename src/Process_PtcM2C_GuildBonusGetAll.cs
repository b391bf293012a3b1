/*
 * Passes the bonusID from a guild bonus get-all notice to ReceiveGuildBonusGetAll on the guild red
 * packet document.
 */
using XMainClient;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_PtcM2C_GuildBonusGetAll
	{
        public static void Process(PtcM2C_GuildBonusGetAll roPtc)
        {
            XGuildRedPacketDocument doc = XDocuments.GetSpecificDocument<XGuildRedPacketDocument>(XGuildRedPacketDocument.uuID);
            doc.ReceiveGuildBonusGetAll(roPtc.Data.bonusID);
        }
	}
}
