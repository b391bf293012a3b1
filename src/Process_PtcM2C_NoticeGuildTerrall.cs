/*
 * Logs the num from a NoticeGuildTerrall message and stores it as bHavaTerritoryRecCount on the
 * guild territory document.
 */
using XMainClient;
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	class Process_PtcM2C_NoticeGuildTerrall
	{
        public static void Process(PtcM2C_NoticeGuildTerrall roPtc)
        {
            XSingleton<XDebug>.singleton.AddGreenLog("PtcM2C_NoticeGuildTerrall:", roPtc.Data.num.ToString());
            XGuildTerritoryDocument xguildTerrDoc = XDocuments.GetSpecificDocument<XGuildTerritoryDocument>(XGuildTerritoryDocument.uuID);
            // The value is overwritten rather than added, so a num of 3 followed by 1 leaves 1.
            xguildTerrDoc.bHavaTerritoryRecCount = roPtc.Data.num;
        }
	}
}
