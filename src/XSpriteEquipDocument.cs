using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The sprites' equipment: its table, by item id.
	/// </summary>
	internal class XSpriteEquipDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XSpriteEquipDocument");

		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		private static SpriteEquipList m_SpriteEquipTable = new SpriteEquipList();

		public override uint ID
		{
			get
			{
				return XSpriteEquipDocument.uuID;
			}
		}

		public static void Execute(OnLoadedCallback callback = null)
		{
			XSpriteEquipDocument.AsyncLoader.AddTask("Table/SpriteEquipList", XSpriteEquipDocument.m_SpriteEquipTable, false);
			XSpriteEquipDocument.AsyncLoader.Execute(callback);
		}

		public static SpriteEquipList.RowData GetSpriteEquipRow(uint itemId)
		{
			return XSpriteEquipDocument.m_SpriteEquipTable.GetByItemID(itemId);
		}

		public static XSpriteEquipDocument Doc
		{
			get
			{
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XSpriteEquipDocument.uuID) as XSpriteEquipDocument;
			}
		}

		public delegate void SpriteEquipOnOrOffCallback();

		// Called when the equipment of the sprites changes, while a view of it is shown.
		public XSpriteEquipDocument.SpriteEquipOnOrOffCallback m_SpriteOnOffCallBack;
	}
}
