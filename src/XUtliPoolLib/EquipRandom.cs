/*
 * RowData has no fields, so every column is skipped, though each non-blank line still adds an
 * empty row.
 */
namespace XUtliPoolLib
{
	public class EquipRandom : XTableReader<EquipRandom.RowData>
	{
		public class RowData
		{
		}
	}
}
