/*
 * Team invite click kinds and random boss kinds; the boss values run from one to six.
 */
using XUtliPoolLib;
using UnityEngine;
using XMainClient.UI;
using TALNEVEX;

namespace XMainClient
{
    public enum TeamInviteClickType
    {
        Invite = 1,
        Join
    }

    public enum RandomBossType
    {
        RandomWorldBoss = 1,
        RandomGuildBoss = 2,
        RandomRareBoss = 3,
        RandomWorldBoss1 = 4,
        RandomWorldBoss2 = 5,
        RandomWorldBoss3 = 6,
    }
}
