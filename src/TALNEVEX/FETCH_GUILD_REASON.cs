/*
 * Guild-list fetch reasons with explicit values 1 and 2 and no zero member.
 */
namespace TALNEVEX
{
	public enum FETCH_GUILD_REASON
	{
		FG_CONSORTIA_RANK = 1,
		FG_SEARCH_GUILD = 2
	}
}
