/*
 * Numbers the week-login reward states, starting at 1, not 0.
 */
namespace TALNEVEX
{
	public enum WeekLoginType
	{
		WEEKLOGIN_CANGET = 1,
		WEEKLOGIN_ALREADYGET = 2,
		WEEKLOGIN_OUTOFDATE = 3
	}
}
