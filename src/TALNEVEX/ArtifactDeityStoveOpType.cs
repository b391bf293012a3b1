/*
 * Stove operations numbered 0 to 5 in declaration order; ArtifactDeityStoveOpArg sends these
 * numbers.
 */
namespace TALNEVEX
{
	public enum ArtifactDeityStoveOpType
	{
		ArtifactDeityStove_Recast,
		ArtifactDeityStove_Fuse,
		ArtifactDeityStove_Inscription,
		ArtifactDeityStove_Refine,
		ArtifactDeityStove_RefineRetain,
		ArtifactDeityStove_RefineReplace
	}
}
