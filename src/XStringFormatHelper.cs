namespace XMainClient
{
	/// <summary>
	/// Text with links: a link shows its text and gives its parameter when it is clicked.
	/// </summary>
	internal static class XStringFormatHelper
	{
		// No caller shows what the third argument selects; nothing here depends on it.
		public static string FormatUI(string text, ulong param, string flag)
		{
			return "[url=" + param + "]" + text + "[/url]";
		}
	}
}
