/*
 * Receives the random boss scene change notice without acting on it.
 */
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class Process_PtcM2C_RandomBossSceneChangeNtf
    {
        public static void Process(PtcM2C_RandomBossSceneChangeNtf roPtc)
        {
        }
    }
}
