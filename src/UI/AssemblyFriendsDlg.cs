/*
 * Shows the list of friends tied to the invite-code event. Init binds the dialog to the shared
 * XInviteCodeEventDocument and registers it as the document's FirendView. OnShow asks the document
 * for the friend list, and SetupPanel draws one pooled row per entry in friendList.
 */
using UnityEngine;

using XMainClient.UI.UICommon;
using XUtliPoolLib;
using UILib;

namespace XMainClient.UI
{
	/// <summary>
	/// 好友
	/// </summary>
	internal class AssemblyFriendsDlg : DlgBase<AssemblyFriendsDlg, AssemblyFriendsBehaviour>
	{
		public override string fileName
		{
			get { return "Overseas/AssemblyFriendsDlg"; }
		}

		public override int sysid
		{
			get { return XFastEnumIntEqualityComparer<XSysDefine>.ToInt(XSysDefine.XSys_MilitaryRank); }
		}

		public XInviteCodeEventDocument m_doc;

		protected override void Init()
		{
			base.Init();
			m_doc = XDocuments.GetSpecificDocument<XInviteCodeEventDocument>(XInviteCodeEventDocument.uuID);
			m_doc.FirendView = this;
		}
		public override void RegisterEvent()
		{
			base.RegisterEvent();
			uiBehaviour.m_Close.RegisterSpriteClickEventHandler(ClickClose);
		}

		protected override void OnShow()
		{
			base.OnShow();
			//请求服务器数据
			m_doc.ReqFriendList();
		}

		public void ClickClose(IXUISprite sp)
		{
			SetVisible(false,true);
		}

		/// <summary>
		/// Rows step 105 units down from the template. The time label formats lastlogout after a
		/// cast to int.
		/// </summary>
		public void SetupPanel()
		{
			uiBehaviour.RankPool.ReturnAll(false);
			for (int i = 0; i < m_doc.friendList.Count; i++)
			{
				GameObject go = uiBehaviour.RankPool.FetchGameObject(false);
				go.transform.localPosition = uiBehaviour.RankPool._tpl.transform.localPosition + new Vector3(0, -105 * i, 0);
				go.transform.Find("name").GetComponent<IXUILabel>().SetText(m_doc.friendList[i].rolename);
				go.transform.Find("level").GetComponent<IXUILabel>().SetText(""+m_doc.friendList[i].level);
				go.transform.Find("Online").GetComponent<IXUILabel>().SetText(XSingleton<UiUtility>.singleton.TimeAgoFormatString((int)m_doc.friendList[i].lastlogout));

				IXUISprite head = go.transform.Find("head").GetComponent<IXUISprite>();
				setHead(head, (uint)m_doc.friendList[i].profession);


				IXUIButton watchBtn = go.transform.Find("WatchBtn").GetComponent<IXUIButton>();
				// The role ID rides on the button so that ClickWatchButton can request that
				// character's menu.
				watchBtn.ID = m_doc.friendList[i].roleid;
				watchBtn.RegisterClickEventHandler(ClickWatchButton);
			}
		}
		/// <summary>
		/// The last decimal digit of the profession picks the head sprite: 12 gives 2, which is
		/// "ZYTX_GJS1". Digits 0, 8 and 9, or a null sprite, leave the head unchanged.
		/// </summary>
		public void setHead(IXUISprite sp, uint pro)
		{
			var i = pro % 10;
			if (sp != null)
			{
				switch (i)
				{
					case 1:
						sp.SetSprite("ZYTX_ZS1");
						break;
					case 2:
						sp.SetSprite("ZYTX_GJS1");
						break;
					case 3:
						sp.SetSprite("ZYTX_FS1");
						break;
					case 4:
						sp.SetSprite("ZYTX_MS1");
						break;
					case 5:
						sp.SetSprite("ZYTX_XZ1");
						break;
					case 6:
						sp.SetSprite("ZYTX_CK1");
						break;
					case 7:
						sp.SetSprite("ZYTX_WN1");
						break;
				}
			}
		}

		public bool ClickWatchButton(IXUIButton bu)
		{
			XCharacterCommonMenuDocument.ReqCharacterMenuInfo(bu.ID, false);
			return true;
		}

		public bool ClickChatBtn(IXUIButton bu)
		{
			return true;
		}

		protected override void OnHide()
		{
			base.OnHide();
		}

		public void OnCloseClick(IXUISprite sp)
		{
			DlgBase<AssemblyFriendsDlg, AssemblyFriendsBehaviour>.singleton.SetVisible(false,true);
		}
		public void OnOKClick(IXUISprite sp)
		{
			// Shows the main recruit dialog first, then hides this one.
			DlgBase<AssemblyDlg, AssemblyBehaviour>.singleton.SetVisible(true,true);
			DlgBase<AssemblyFriendsDlg, AssemblyFriendsBehaviour>.singleton.SetVisible(false,true);
		}


	}
}
