/*
 * Hands the payload of a GCFSynG2CNtf message to OnGCFSynG2CNtf on the guild territory document,
 * which is fetched from XDocuments by its uuID.
 */
using XMainClient;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_PtcG2C_GCFSynG2CNtf
	{
        public static void Process(PtcG2C_GCFSynG2CNtf roPtc)
        {
            XGuildTerritoryDocument xguildTerrDoc = XDocuments.GetSpecificDocument<XGuildTerritoryDocument>(XGuildTerritoryDocument.uuID);
            xguildTerrDoc.OnGCFSynG2CNtf(roPtc.Data);
        }
	}
}
