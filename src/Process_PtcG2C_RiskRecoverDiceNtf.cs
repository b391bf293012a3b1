/*
 * Fetches the XSuperRiskDocument component from the game's documents and gives it the notified
 * dice count and left dice time.
 */
using XUtliPoolLib;

namespace XMainClient
{
    class Process_PtcG2C_RiskRecoverDiceNtf
    {
        public static void Process(PtcG2C_RiskRecoverDiceNtf roPtc)
        {
            XSuperRiskDocument document = XSingleton<XGame>.singleton.Doc.GetXComponent(XSuperRiskDocument.uuID) as XSuperRiskDocument;
            document.SetDiceLeftTime(roPtc.Data.diceNum, roPtc.Data.leftDiceTime);
        }
    }
}
