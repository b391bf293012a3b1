using System.Text;

namespace XMainClient.UI
{
	/// <summary>
	/// One line of a tooltip's attribute frame: its text and value, built in TextSb and ValueSb, and
	/// the tip icon it may show.
	/// </summary>
	internal struct AttrParam
	{
		public static readonly StringBuilder TextSb = new StringBuilder();

		public static readonly StringBuilder ValueSb = new StringBuilder();

		public string Text;

		public string Value;

		public bool IsShowTipsIcon;

		public string IconName;

		public static void ResetSb()
		{
			AttrParam.TextSb.Length = 0;
			AttrParam.ValueSb.Length = 0;
		}

		// Text in a colour, as the labels read it: [rrggbb]text[-].
		public static void Append(StringBuilder sb, string text, string color)
		{
			sb.Append("[").Append(color).Append("]").Append(text).Append("[-]");
		}

		public void SetAllFromSb()
		{
			this.Text = AttrParam.TextSb.ToString();
			this.Value = AttrParam.ValueSb.ToString();
		}
	}
}
