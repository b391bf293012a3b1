/*
 * When a random boss scene ends, asks the random boss document to request the invited list again;
 * the notice payload is not read.
 */
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_PtcM2C_RandomBossSceneEndNtf
    {
        public static void Process(PtcM2C_RandomBossSceneEndNtf roPtc)
        {
            XDocuments.GetSpecificDocument<XRandomBossDocument>(XRandomBossDocument.uuID).ReqInvitedList();
        }
    }
}
