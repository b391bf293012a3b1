/*
 * Single-member enum whose RESWAR_FLOWAWARD takes the implicit value 0, the default.
 */
namespace TALNEVEX
{
	public enum QueryResWarEnum
	{
		RESWAR_FLOWAWARD,
	}
}
