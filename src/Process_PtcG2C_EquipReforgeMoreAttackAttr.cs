/*
 * Receives the equipment reforge attack attribute notice; its handler takes no action on the
 * payload.
 */
using UnityEngine;
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_PtcG2C_EquipReforgeMoreAttackAttr
    {
        public static void Process(PtcG2C_EquipReforgeMoreAttackAttr roPtc)
        {
        }
    }
}
