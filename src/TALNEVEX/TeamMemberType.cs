/*
 * A single member, TMT_NORMAL, which is implicitly 0 and equals the default.
 */
namespace TALNEVEX
{
	public enum TeamMemberType
	{
		TMT_NORMAL
	}
}
