/*
 * Three help modes numbered 1 to 3, so the default 0 has no name.
 */
namespace TALNEVEX
{
	public enum TeamRoleMirrorHelpType
	{
		TRMHT_NORMAL = 1,
		TRMHT_REFUSE_ALL = 2,
		TRMHT_REFUSE_STRANGER = 3
	}
}
