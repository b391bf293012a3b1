/*
 * Enum with implicit values: Friend_AgreeApply is 0 and Friend_IgnoreApply is 1.
 */
namespace TALNEVEX
{
	public enum FriendOpType
	{
		Friend_AgreeApply,
		Friend_IgnoreApply,
	}
}
