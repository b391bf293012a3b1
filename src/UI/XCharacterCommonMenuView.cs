using UILib;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// The menu of actions on another role (RoleID), such as blocking it.
	/// </summary>
	internal class XCharacterCommonMenuView : DlgBase<XCharacterCommonMenuView, XCharacterCommonMenuBehaviour>
	{
		// The role the menu is open for: the one whose menu info came back last.
		public ulong RoleID;

		public override string fileName
		{
			get
			{
				return "Common/CharacterCommonMenu";
			}
		}

		private bool IsBlocked
		{
			get
			{
				return XDocuments.GetSpecificDocument<XFriendsDocument>(XFriendsDocument.uuID).BlockIDs.Contains(this.RoleID);
			}
		}

		public override void RegisterEvent()
		{
			base.RegisterEvent();
			base.uiBehaviour.m_BlockBtn.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnBlockClick));
			base.uiBehaviour.m_UnblockBtn.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnUnblockClick));
		}

		protected override void OnShow()
		{
			base.OnShow();
			this.SetBlock();
			this.RefreshBtns();
		}

		private bool OnBlockClick(IXUIButton button)
		{
			RpcC2M_AddBlackListNew rpc = new RpcC2M_AddBlackListNew();
			rpc.oArg.otherroleid = this.RoleID;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
			return true;
		}

		private bool OnUnblockClick(IXUIButton button)
		{
			RpcC2M_RemoveBlackListNew rpc = new RpcC2M_RemoveBlackListNew();
			rpc.oArg.otherroleid = this.RoleID;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
			return true;
		}

		// The blocked mark shows while the role is in the player's block list.
		public void SetBlock()
		{
			base.uiBehaviour.m_BlockedSign.SetVisible(this.IsBlocked);
		}

		// Of the two buttons, the one that changes the role's block state shows.
		public void RefreshBtns()
		{
			bool blocked = this.IsBlocked;
			base.uiBehaviour.m_BlockBtn.SetVisible(!blocked);
			base.uiBehaviour.m_UnblockBtn.SetVisible(blocked);
		}
	}
}
