/*
 * Passes the whole guild login message object to the guild document's InitData.
 */
using TALNEVEX;

namespace XMainClient
{
    // PtcM2C_LoginGuildInfo
    internal class Process_PtcM2C_LoginGuildInfo
    {
        public static void Process(PtcM2C_LoginGuildInfo roPtc)
        {
            XDocuments.GetSpecificDocument<XGuildDocument>(XGuildDocument.uuID).InitData(roPtc);
        }
    }
}
