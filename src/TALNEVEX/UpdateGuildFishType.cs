/*
 * Six implicit values run from Add as 0 to Modify as 5, so Add is the default.
 */
namespace TALNEVEX
{
	public enum UpdateGuildFishType
	{
		Add,
		Remove,
		LeaveFish,
		Notify,
		UpdateAll,
		Modify
	}
}
