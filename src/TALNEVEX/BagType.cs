/*
 * Enum with one member, so EquipBag is 0, the enum default.
 */
namespace TALNEVEX
{
	public enum BagType
	{
		EquipBag
	}
}
