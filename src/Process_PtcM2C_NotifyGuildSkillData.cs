/*
 * Receives the decoded guild skill notification and returns without reading its data.
 */
namespace XMainClient
{
    class Process_PtcM2C_NotifyGuildSkillData
    {
        public static void Process(PtcM2C_NotifyGuildSkillData roPtc)
        {

        }

    }
}
