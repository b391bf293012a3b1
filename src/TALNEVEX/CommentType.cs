/*
 * Enum numbered from 1: NEST is 1, DRAGON 2, PANDORA 3 and SPRITE 4.
 */
namespace TALNEVEX
{
	public enum CommentType
	{
		COMMENT_NEST = 1,
		COMMENT_DRAGON,
		COMMENT_PANDORA,
		COMMENT_SPRITE
	}
}
