/*
 * Plain enum numbered implicitly from MechaOpType_Active = 0 through MechaOpType_ChooseSkin = 7.
 */
namespace TALNEVEX
{
	public enum MechaOpType
	{
		MechaOpType_Active,
		MechaOpType_LevelUp,
		MechaOpType_ChooseInFight,
		MechaOpType_CancelInFight,
		MechaOpType_UseMecha,
		MechaOpType_CancelMecha,
		MechaOpType_ActiveSkin,
		MechaOpType_ChooseSkin
	}
}
