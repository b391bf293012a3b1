/*
 * Four request kinds numbered from 1, so the default value 0 matches none of them.
 */
namespace TALNEVEX
{
	public enum PkReqType
	{
		PKREQ_ALLINFO = 1,
		PKREQ_ADDPK = 2,
		PKREQ_REMOVEPK = 3,
		PKREQ_FETCHPOINTREWARD = 4
	}
}
