using System;
using System.Collections.Generic;
using TALNEVEX;
using UILib;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// Shows the items the player got under a title.
	/// </summary>
	internal class RewdAnimDlg : DlgBase<RewdAnimDlg, RewdAnimBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "GameSystem/RewdAnimDlg";
			}
		}

		public override void RegisterEvent()
		{
			base.RegisterEvent();
			base.uiBehaviour.m_Close.RegisterClickEventHandler(this.OnCloseClicked);
		}

		// No caller gives the last argument; nothing here depends on it.
		public void ShowByTitle(List<ItemBrief> items, string title, Action callback)
		{
			base.SetVisible(true, true);
			base.uiBehaviour.m_Title.SetText(title);
			base.uiBehaviour.m_ItemPool.ReturnAll(false);
			foreach (ItemBrief item in items)
			{
				XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(base.uiBehaviour.m_ItemPool.FetchGameObject(false), (int)item.itemID, (int)item.itemCount, true);
			}
		}

		private bool OnCloseClicked(IXUIButton button)
		{
			base.SetVisible(false, true);
			return true;
		}
	}
}
