/*
 * Pairs a dragon reward table row with its achievement state.
 */
using XUtliPoolLib;

namespace XMainClient
{
    public class DragonRwdItem
    {
        public DargonReward.RowData row;
        public AchieveState state;
    }
}
