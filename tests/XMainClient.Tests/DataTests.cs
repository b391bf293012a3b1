/*
 * Check reading from data files: string lookups with argument filling, table and global config
 * values loaded at start, and parsing of single table cells.
 */
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class DataTests
	{
		[Fact]
		public void StringsComeFromTheStringFileFilledWithArgumentsOrAsTheKey()
		{
			Assert.Equal("Cancel", XStringDefineProxy.GetString("COMMON_CANCEL"));
			Assert.Equal("The request was refused: X", XStringDefineProxy.GetString("ERR_INVALID_REQUEST", "X"));
			// A key missing from the string file comes back as the key itself.
			Assert.Equal("NO_SUCH_KEY", XStringDefineProxy.GetString("NO_SUCH_KEY"));
		}

		[Fact]
		public void DocumentsReadTheirTablesAndConfigFromTheFilesAtStart()
		{
			GameStart.Start();
			XBattlePassDocument doc = XBattlePassDocument.Doc;
			Assert.Equal(1280u, doc.BattlePassBuyTable.GetByID(2u).Price);
			// An id with no row gives null.
			Assert.Null(doc.BattlePassBuyTable.GetByID(99u));
			Assert.Equal(100, doc.BattlePassExpPerLevel);
			SeqList<int> ranges = XSingleton<XGlobalConfig>.singleton.GetSequenceList("TreasChestServer", false);
			Assert.Equal(3, ranges.Count);
			Assert.Equal(999, ranges[1, 1]);
			Assert.Equal(new[] { 2201, 2202, 2203 }, XSingleton<XGlobalConfig>.singleton.GetIntList("WorldBossSceneList"));
			Assert.Equal(0, XSingleton<XGlobalConfig>.singleton.GetInt("NO_SUCH_KEY"));
		}

		[Fact]
		public void TableCellsReadListsAndRows()
		{
			// '|' separates rows and '=' separates the columns of a row, so "1=10|2=20" gives rows
			// (1,10) and (2,20), and [1,1] is 20.
			SeqList<int> rows = (SeqList<int>)XTableReader.ParseValue(typeof(SeqList<int>), "1=10|2=20");
			Assert.Equal(2, rows.Count);
			Assert.Equal(20, rows[1, 1]);
			Assert.Equal(new uint[] { 3u, 4u }, (uint[])XTableReader.ParseValue(typeof(uint[]), "3|4"));
			Assert.Equal(0, default(SeqListRef<uint>).Count);
		}
	}
}
