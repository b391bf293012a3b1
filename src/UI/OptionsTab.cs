/*
 * Enum with a single member, PasswordTab, valued 0.
 */
namespace XMainClient.UI
{
	internal enum OptionsTab
	{
		PasswordTab
	}
}
