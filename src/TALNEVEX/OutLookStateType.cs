/*
 * Plain enum with implicit values 0, 1 and 2 in declaration order.
 */
namespace TALNEVEX
{
	public enum OutLookStateType
	{
		OutLook_Normal,
		OutLook_Fish,
		OutLook_DragonSoulSkill
	}
}
