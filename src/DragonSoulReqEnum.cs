/*
 * Four dragon soul request kinds, numbered one through four.
 */
using TALNEVEX;
using UILib;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
    enum DragonSoulReqEnum
    {
        Actived = 1,
        LevelUp = 2,
        LevelUpMany = 3,
        Used = 4,
    }
}
