/*
 * Hands the whole relive packet to SetReviveTime on the battle-field battle document.
 */
using XMainClient;
using TALNEVEX;

namespace XMainClient
{
    class Process_PtcG2C_BattleFieldReliveNtf
    {
        public static void Process(PtcG2C_BattleFieldReliveNtf roPtc)
        {
            XBattleFieldBattleDocument.Doc.SetReviveTime(roPtc);
        }
    }
}
