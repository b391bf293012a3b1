/*
 * Passes a follower skill sync straight to the monster pet document to refresh its progress and
 * cooldown data.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_PtcG2C_FollowerSkillSyn
    {
        public static void Process(PtcG2C_FollowerSkillSyn roPtc)
        {
            XMonsterPetDocument.Doc.RefreshProcessAndCDInfo(roPtc.Data);
        }
    }
}
