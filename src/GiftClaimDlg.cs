using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	/// <summary>
	/// The gifts that friends bought for the player, to be claimed.
	/// </summary>
	internal class GiftClaimDlg : DlgBase<GiftClaimDlg, GiftClaimBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/GiftClaimDlg";
			}
		}

		public List<GiftIBItem> Gifts { get; private set; }

		// The gifts the server sent are kept and shown to be claimed.
		public void HanderGift(List<GiftIBItem> gift)
		{
			this.Gifts = gift;
			if (!this.IsVisible())
			{
				this.SetVisible(true, true);
			}
		}
	}
}
