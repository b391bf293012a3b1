using XMainClient.UI.UICommon;

namespace XMainClient.UI.Equip.LevelUp
{
	// The callers in this build use no widget of the screen.
	internal class EquipmentLevelUpBehaviour : DlgBehaviourBase
	{
	}
}
