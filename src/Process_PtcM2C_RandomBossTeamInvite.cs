/*
 * Tells the random boss document that a team invite arrived; the invite payload itself is not read
 * here.
 */
using UnityEngine;
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_PtcM2C_RandomBossTeamInvite
    {
        public static void Process(PtcM2C_RandomBossTeamInvite roPtc)
        {
            XDocuments.GetSpecificDocument<XRandomBossDocument>(XRandomBossDocument.uuID).OnInviteComing();
        }
    }
}
