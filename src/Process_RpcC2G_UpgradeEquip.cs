/*
 * Routes the equipment-upgrade reply and its request straight to the level-up dialog singleton. No
 * result is checked here, so the dialog receives failures too.
 */
using XMainClient;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XMainClient.UI.Equip.LevelUp;

namespace XMainClient
{
    class Process_RpcC2G_UpgradeEquip
    {
        public static void OnReply(TALNEVEX.UpgradeEquipArg oArg, TALNEVEX.UpgradeEquipRes oRes)
        {
            DlgBase<EquipmentLevelUpView, EquipmentLevelUpBehaviour>.singleton.OnReqLevelUpEquipSet(oArg, oRes);
        }

        public static void OnTimeout(TALNEVEX.UpgradeEquipArg oArg)
        {

        }
    }
}
