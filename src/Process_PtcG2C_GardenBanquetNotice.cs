/*
 * Passes a garden banquet notice straight to the home cook-and-party document's phase handler.
 */
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class Process_PtcG2C_GardenBanquetNotice
    {
        public static void Process(PtcG2C_GardenBanquetNotice roPtc)
        {
            //酒会阶段变更
            XHomeCookAndPartyDocument.Doc.OnGardenFeastPhase(roPtc);
        }
    }
}
