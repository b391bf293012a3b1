using TALNEVEX;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI.Equip.LevelUp
{
	/// <summary>
	/// The equipment level-up screen: the last upgrade the server carried out, with the request
	/// that asked for it.
	/// </summary>
	internal class EquipmentLevelUpView : DlgBase<EquipmentLevelUpView, EquipmentLevelUpBehaviour>
	{
		public UpgradeEquipArg LevelUpArg { get; private set; }

		public UpgradeEquipRes LevelUpReply { get; private set; }

		public override string fileName
		{
			get
			{
				return "ItemNew/EquipmentLevelUp";
			}
		}

		// A refused upgrade only shows its error; a done one is kept.
		public void OnReqLevelUpEquipSet(UpgradeEquipArg oArg, UpgradeEquipRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
				return;
			}
			this.LevelUpArg = oArg;
			this.LevelUpReply = oRes;
		}
	}
}
