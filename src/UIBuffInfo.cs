using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// A buff as the UI lists it, with its table row.
	/// </summary>
	internal class UIBuffInfo
	{
		public BuffTable.RowData buffInfo;

		public uint buffID;

		public uint buffLevel;
	}
}
