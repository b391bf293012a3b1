/*
 * Enum with one value, KingdomPrivilege_Court, equal to zero.
 */
namespace XMainClient
{
	internal enum MemberPrivilege
	{
		KingdomPrivilege_Court,
	}
}
