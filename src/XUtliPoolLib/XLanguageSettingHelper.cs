using System;

namespace XUtliPoolLib
{
	public class XLanguageSettingHelper : XSingleton<XLanguageSettingHelper>
	{
		public enum Area
		{
			CN,
			JP,
			Korea,
			SEA_Singapore,
			SEA_Indonesia,
			SEA_Thailand
		}

		private Area m_CurrentArea = XLanguageSettingHelper.ReadArea();

		// The client's release area, named by the setting XCLIENT_AREA (unset: CN).
		public Area CurrentArea
		{
			get { return this.m_CurrentArea; }
			set { this.m_CurrentArea = value; }
		}

		private static Area ReadArea()
		{
			Area area;
			string setting = Environment.GetEnvironmentVariable("XCLIENT_AREA");
			if (!string.IsNullOrEmpty(setting) && Enum.TryParse<Area>(setting, out area))
			{
				return area;
			}
			return Area.CN;
		}

		// The language follows the release area.
		public Area CurrentLanguage
		{
			get { return this.m_CurrentArea; }
		}


		// The languages whose chat the player reads, by language type.
		public System.Collections.Generic.List<uint> ChatLanguage { get; } = new System.Collections.Generic.List<uint>();
	}
}
