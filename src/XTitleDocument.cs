using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XTitleDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XTitleDocument");

		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		private static TitleTable m_TitleTable = new TitleTable();

		public override uint ID
		{
			get
			{
				return XTitleDocument.uuID;
			}
		}

		public static void Execute(OnLoadedCallback callback = null)
		{
			XTitleDocument.AsyncLoader.AddTask("Table/TitleTable", XTitleDocument.m_TitleTable, false);
			XTitleDocument.AsyncLoader.Execute(callback);
		}

		/// <summary>
		/// A name shown with the title the role wears. Title 0, or one the table does not hold,
		/// shows the name alone; without a name the title is shown alone.
		/// </summary>
		public static string GetTitleWithFormat(uint titleID, string name = "")
		{
			TitleTable.RowData row = (titleID == 0u) ? null : XTitleDocument.m_TitleTable.GetByID(titleID);
			if (row == null)
			{
				return name;
			}
			if (string.IsNullOrEmpty(name))
			{
				return row.Name;
			}
			return XStringDefineProxy.GetString("TITLE_NAME_FORMAT", row.Name, name);
		}


		// The title the player wears, as the server last changed it.
		public uint CurrentTitleID { get; private set; }

		public TitleLevelUpRes LastLevelUp { get; private set; }

		public void OnGetTitleLevelUp(TitleLevelUpRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			this.LastLevelUp = oRes;
		}

		public void TitleLevelChange(uint titleID)
		{
			this.CurrentTitleID = titleID;
		}

		// The frames a second of the title and advance animations.
		public static int TITLE_FRAME_RATE
		{
			get
			{
				return XSingleton<XGlobalConfig>.singleton.GetInt("TitleFrameRate");
			}
		}
	}
}
