using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The gift sent to a friend through the item mall.
	/// </summary>
	internal class PresentDlg : DlgBase<PresentDlg, PresentBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/PresentDlg";
			}
		}

		// The friend that the last gift went to.
		public string PresentOpenID { get; private set; }

		public string PresentName { get; private set; }

		public void OnResPresent(string openid, string name)
		{
			this.PresentOpenID = openid;
			this.PresentName = name;
			if (base.IsVisible())
			{
				base.uiBehaviour.m_Name.SetText(name);
			}
		}
	}
}
