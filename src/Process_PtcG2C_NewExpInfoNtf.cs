/*
 * Forwards a new-experience info notice, unchanged, to the handler on the activity document.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_PtcG2C_NewExpInfoNtf
    {
        public static void Process(PtcG2C_NewExpInfoNtf roPtc)
        {
            XActivityDocument.Doc.newExpInfoData.HandleNewExpInfoData(roPtc.Data);
        }
    }
}
