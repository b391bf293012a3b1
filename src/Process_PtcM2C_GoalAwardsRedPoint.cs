/*
 * Passes the type list from a goal-awards red-point packet to SetRedPointList on the target-reward
 * document.
 */
using XMainClient;
using TALNEVEX;

namespace XMainClient
{
    class Process_PtcM2C_GoalAwardsRedPoint
    {
        public static void Process(PtcM2C_GoalAwardsRedPoint roPtc)
        {
            XDocuments.GetSpecificDocument<XTargetRewardDocument>(XTargetRewardDocument.uuID).SetRedPointList(roPtc.Data.typelist);
        }
    }
}
