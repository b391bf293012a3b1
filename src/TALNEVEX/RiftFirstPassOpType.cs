/*
 * Single operation kind numbered 1, so the default 0 matches no member.
 */
namespace TALNEVEX
{
	public enum RiftFirstPassOpType
	{
		Rift_FirstPass_Op_GetReward = 1
	}
}
