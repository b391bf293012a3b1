/*
 * Enum with the single value ShowNotice, equal to zero.
 */
namespace XMainClient
{
	internal enum Level_Cmd_NoticeType
	{
		ShowNotice
	}
}
