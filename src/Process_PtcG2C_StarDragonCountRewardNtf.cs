/*
 * Delivers the reward item list and the count, cast from the message field to int, to
 * XOperatingActivityDocument.ResnowReward.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	class Process_PtcG2C_StarDragonCountRewardNtf
	{
        public static void Process( PtcG2C_StarDragonCountRewardNtf roPtc )
        {
            XDocuments.GetSpecificDocument<XOperatingActivityDocument>(XOperatingActivityDocument.uuID).ResnowReward(roPtc.Data.item_list, (int)roPtc.Data.count);
        }
	}
}
