/*
 * Enum with no named members; its only values come from casts, and the default is 0.
 */
namespace TALNEVEX
{
	public enum RoleType
	{
	}
}
