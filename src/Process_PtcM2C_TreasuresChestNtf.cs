/*
 * Entry point for the treasure chest notice, with an empty handler body.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_PtcM2C_TreasuresChestNtf
    {
        public static void Process(PtcM2C_TreasuresChestNtf roPtc)
        {
        }
    }
}
