using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The menu of actions on another role (RoleID), such as blocking it.
	/// </summary>
	internal class XCharacterCommonMenuView : DlgBase<XCharacterCommonMenuView, XCharacterCommonMenuBehaviour>
	{
		// The role the menu is open for; set by the code that opens it.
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
