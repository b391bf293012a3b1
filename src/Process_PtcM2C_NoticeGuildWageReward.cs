/*
 * Sets the guild salary document's red point flag to true whenever this notice arrives; the
 * packet's contents are not read.
 */
using ProtoBuf;
using TALNEVEX;

using XMainClient.UI;

namespace XMainClient
{
    class Process_PtcM2C_NoticeGuildWageReward
    {
        public static void Process(PtcM2C_NoticeGuildWageReward roPtc)
        {
            XDocuments.GetSpecificDocument<XGuildSalaryDocument>(XGuildSalaryDocument.uuID).HasRedPoint = true;
        }
    }
}
