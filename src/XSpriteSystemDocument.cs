using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The sprites: their table, which gives each sprite its model.
	/// </summary>
	internal class XSpriteSystemDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XSpriteSystemDocument");

		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		private static SpriteTable m_SpriteTable = new SpriteTable();

		public override uint ID
		{
			get
			{
				return XSpriteSystemDocument.uuID;
			}
		}

		public SpriteTable _SpriteTable
		{
			get
			{
				return XSpriteSystemDocument.m_SpriteTable;
			}
		}

		public static void Execute(OnLoadedCallback callback = null)
		{
			XSpriteSystemDocument.AsyncLoader.AddTask("Table/SpriteTable", XSpriteSystemDocument.m_SpriteTable, false);
			XSpriteSystemDocument.AsyncLoader.Execute(callback);
		}

		public SpriteChanged LastSpriteChange { get; private set; }

		public void OnSpriteChange(PtcG2C_SpriteChangedNtf roPtc)
		{
			this.LastSpriteChange = roPtc.Data;
		}

		// Asks the server for the egg purchase's cooldown: the buy request with nothing to buy.
		public void QueryBuyEggCD()
		{
			XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_BuySpriteEgg());
		}
	}
}
