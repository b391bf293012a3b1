/*
 * Passes the data of a random boss team change notice to the random boss document as the player's
 * own team state, and skips it when the data is null.
 */
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class Process_PtcM2C_RandomBossTeamChangeNtf
    {
        public static void Process(PtcM2C_RandomBossTeamChangeNtf roPtc)
        {
            if (roPtc.Data != null)
            {
                XDocuments.GetSpecificDocument<XRandomBossDocument>(XRandomBossDocument.uuID).ReceiveSelfTeamState(roPtc.Data);
            }
        }
    }
}
