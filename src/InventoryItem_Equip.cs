/*
 * Holds a nested enum of eight equipment colours, with Green first at zero.
 */
namespace XMainClient
{
	internal class InventoryItem_Equip
	{
		public enum EquipmentColor
		{
			Green,
			Yellow,
			Purple,
			Blue,
			Orange,
			Red,
			Pink,
			White
		}
	}
}
