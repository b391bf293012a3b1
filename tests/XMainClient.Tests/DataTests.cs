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
			Assert.Equal("NO_SUCH_KEY", XStringDefineProxy.GetString("NO_SUCH_KEY"));
		}

		[Fact]
		public void TableCellsReadListsAndRows()
		{
			SeqList<int> rows = (SeqList<int>)XTableReader.ParseValue(typeof(SeqList<int>), "1=10|2=20");
			Assert.Equal(2, rows.Count);
			Assert.Equal(20, rows[1, 1]);
			Assert.Equal(new uint[] { 3u, 4u }, (uint[])XTableReader.ParseValue(typeof(uint[]), "3|4"));
			Assert.Equal(0, default(SeqListRef<uint>).Count);
		}
	}
}
