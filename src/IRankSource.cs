namespace XMainClient
{
	/// <summary>
	/// A document that keeps rank lists by rank type, for the rank panels that show them.
	/// </summary>
	internal interface IRankSource
	{
		XBaseRankList GetRankList(TALNEVEX.RankeType type);
	}
}
