/*
 * Receives the random boss leader change notice; the handler makes no client change.
 */
using ProtoBuf;
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_PtcM2C_RandomBossChangeLeaderNtf
    {
        public static void Process(PtcM2C_RandomBossChangeLeaderNtf roPtc)
        {
        }
    }
}
