/*
 * Request kind codes, starting at one, for equipment stunt and reforge requests.
 */
using UnityEngine;
using XUtliPoolLib;
using TALNEVEX;

namespace XMainClient
{
    public enum EquipStuntReqType
    {
        Remould = 1,
        Active,
    }

    internal enum EquipReforgeReqType
    {
        Reforge = 1,
        Replace,
    }
}
