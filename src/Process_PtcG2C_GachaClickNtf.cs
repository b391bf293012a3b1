/*
 * Receives the gacha click notice; the handler leaves client state unchanged.
 */
using UnityEngine;
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_PtcG2C_GachaClickNtf
    {
        public static void Process(PtcG2C_GachaClickNtf roPtc)
        {
        }
    }
}
