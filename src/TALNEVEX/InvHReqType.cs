/*
 * Plain enum with implicit values INVH_UNF_IGNORE_ALL = 0 and INVH_REFUSE_FORNOW = 1.
 */
namespace TALNEVEX
{
	public enum InvHReqType
	{
		INVH_UNF_IGNORE_ALL,
		INVH_REFUSE_FORNOW
	}
}
