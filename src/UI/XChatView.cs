using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// The chat screen: how many more times the player may speak in the world channel today.
	/// </summary>
	internal class XChatView : DlgBase<XChatView, XChatBehaviour>
	{
		public uint _worldSpeadTimes;

		public override string fileName
		{
			get
			{
				return "GameSystem/ChatDlg";
			}
		}

		protected override void OnShow()
		{
			base.OnShow();
			this.RefeshWorldSpeakTimes();
		}

		// The count is kept while the screen is closed and shown when it opens.
		public void RefeshWorldSpeakTimes()
		{
			if (!base.IsLoaded())
			{
				return;
			}
			base.uiBehaviour.m_WorldSpeakTimes.SetText(this._worldSpeadTimes.ToString());
		}

		// The friend part of the chat: the list of roles the player talks with.
		public enum ChatFriendState
		{
			FRIENDS
		}

		// The role whose private talk is open; 0 while none is.
		public ulong ChatFriendId;

		public XChatDocument ChatDoc
		{
			get
			{
				return XDocuments.GetSpecificDocument<XChatDocument>(XChatDocument.uuID);
			}
		}

		// Shows the roles whose lines the chat document holds, and the open talk only while a
		// role is chosen.
		public void RefreshFriendUI(XChatView.ChatFriendState state)
		{
			if (!base.IsLoaded())
			{
				return;
			}
			base.uiBehaviour.m_FriendNum.SetText(this.GetChatRoles().Count.ToString());
			base.uiBehaviour.m_FriendChat.SetActive(this.ChatFriendId != 0UL);
		}

		// The friend tab's red point shows while any role's lines are held.
		public void ShowTabFriendRed()
		{
			if (!base.IsLoaded())
			{
				return;
			}
			base.uiBehaviour.m_FriendTabRed.SetVisible(this.GetChatRoles().Count > 0);
		}

		public void ShowMailRedpoint()
		{
			if (!base.IsLoaded())
			{
				return;
			}
			XSingleton<XGameSysMgr>.singleton.RecalculateRedPointState(XSysDefine.XSys_Mail, true);
			base.uiBehaviour.m_MailRedPoint.SetVisible(XSingleton<XGameSysMgr>.singleton.GetSysRedPointState(XSysDefine.XSys_Mail));
		}

		private List<ulong> GetChatRoles()
		{
			List<ulong> roles = new List<ulong>();
			foreach (List<ChatInfo> list in this.ChatDoc.ChannelMsgs.Values)
			{
				foreach (ChatInfo info in list)
				{
					if (!roles.Contains(info.roleid))
					{
						roles.Add(info.roleid);
					}
				}
			}
			return roles;
		}
	}
}
