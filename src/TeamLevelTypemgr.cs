/*
 * Converts a TeamLevelType value to its int through the fast enum comparer.
 */
using XUtliPoolLib;

namespace XMainClient
{
    class TeamLevelTypemgr
    {
        public static int GetTypeInt(TeamLevelType _type) 
        {
            return XFastEnumIntEqualityComparer<TeamLevelType>.ToInt(_type); 
        }        
    }
}
