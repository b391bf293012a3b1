/*
 * Mecha rows of quality, required level and display texts; there is no keyed lookup, so rows are
 * read through Table.
 */
namespace XUtliPoolLib
{
	public class MechaCommon : XTableReader<MechaCommon.RowData>
	{
		public class RowData
		{
			public uint MechaID;
			public uint Quality;
			public uint NeedLevel;
			public string FightingAnim;
			public string FightingMotto;
			public string Style;
			public string Legend;
			public string Introduction;
		}
	}
}
