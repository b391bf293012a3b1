/*
 * Enum with implicit values: BDT_COVER is 0 and BDT_ABILITY is 1.
 */
namespace TALNEVEX
{
	public enum BansheeDesignationType
	{
		BDT_COVER,
		BDT_ABILITY
	}
}
