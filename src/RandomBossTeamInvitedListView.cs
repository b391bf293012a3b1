/*
 * Shows the random boss invitations the player has received and asks the server for them every 3
 * seconds while the dialog is visible. Showing the dialog, or its return to the top of the stack,
 * kills any pending timer and restarts the polling chain. Hide and unload kill the timer as well.
 * The dialog registers with XRandomBossDocument as InvitedView, and RefreshPage redraws from
 * doc.InvitedList. Each row's join button either accepts the team invite or enters the boss scene
 * directly, depending on the entry's isleader flag.
 */
using System;
using System.Linq;
using XUtliPoolLib;
using UILib;
using UnityEngine;
using XMainClient.UI;

namespace XMainClient
{
	internal class RandomBossTeamInvitedListView : UI.UICommon.DlgBase<RandomBossTeamInvitedListView, RandomBossTeamInvitedListBehaviour>
	{
		public override string fileName { get { return "GameSystem/RandBoss/RandBossInviteListDlg"; } }
		public override int layer { get { return 1; } }
		public override int group { get { return 1; } }
		public override bool autoload { get { return true; } }
		public override bool pushstack { get { return true; } }

		private XRandomBossDocument doc;
		/// <summary>
		/// Handle of the pending poll timer. It is killed before every restart so that only one
		/// chain runs.
		/// </summary>
		private uint	m_TimerID;

		protected override void Init()
		{
			base.Init();
			doc = XDocuments.GetSpecificDocument<XRandomBossDocument>(XRandomBossDocument.uuID);
			doc.InvitedView = this;
		}

		public override void RegisterEvent()
		{
			uiBehaviour.m_Close.RegisterClickEventHandler(_OnCloseBtnClick);
			uiBehaviour.m_BtnIgnore.RegisterClickEventHandler(_OnIgnoreBtnClick);
			uiBehaviour.m_BtnDeny.RegisterClickEventHandler(_OnDenyBtnClick);
			uiBehaviour.m_WrapContent.RegisterItemUpdateEventHandler(WrapContentItemUpdated);
		}

		protected override void OnShow()
		{
			base.OnShow();

			XSingleton<XTimerMgr>.singleton.KillTimer( m_TimerID );
			_AutoRefresh(null);
		}

		protected override void OnHide()
		{
			base.OnHide();
			XSingleton<XTimerMgr>.singleton.KillTimer(m_TimerID);
		}

		protected override void OnUnload()
		{
			XSingleton<XTimerMgr>.singleton.KillTimer(m_TimerID);
			doc.InvitedView = null;
			base.OnUnload();
		}

		public override void StackRefresh()
		{
			XSingleton<XTimerMgr>.singleton.KillTimer(m_TimerID);
			_AutoRefresh(null);
		}

		void _AutoRefresh(System.Object param)
		{
			if (IsVisible())
			{
				doc.ReqInvitedList();
				// The method reschedules itself only while the dialog is visible, so hiding it
				// ends the chain even if the timer was not killed.
				m_TimerID = XSingleton<XTimerMgr>.singleton.SetTimer(3f, _AutoRefresh, null);
			}
		}

		bool _OnCloseBtnClick(IXUIButton go)
		{
			SetVisibleWithAnimation(false, null);
			return true;
		}

		bool _OnIgnoreBtnClick(IXUIButton go)
		{
			// Ignore-all and deny each send their request and close the dialog without waiting for
			// a reply.
			doc.ReqIgnoreAll();
			SetVisibleWithAnimation(false, null);
			return true;
		}

		bool _OnDenyBtnClick(IXUIButton go)
		{
			doc.ReqDeny();
			SetVisibleWithAnimation(false, null);
			return true;
		}

		public void RefreshPage()
		{
			var list = doc.InvitedList;

			// Deny is offered only when at least one invitation exists, and the no-invitation hint
			// shows when the list is empty.
			uiBehaviour.m_BtnDeny.SetVisible(list.Count != 0);

			uiBehaviour.m_WrapContent.SetContentCount(list.Count, false);
			uiBehaviour.m_NoInvitation.SetActive(list.Count == 0);
		}

		void WrapContentItemUpdated(Transform t, int index)
		{
			// Rows bound to an index past the end of the list are logged and left unchanged.
			if (index >= doc.InvitedList.Count)
			{
				XSingleton<XDebug>.singleton.AddErrorLog("Item index out of range: ", index.ToString());
				return;
			}

			var info = doc.InvitedList[index];

			IXUILabel Name_dungeon = t.Find("DungeonName").GetComponent<IXUILabel>();
			IXUILabel Name_inviter = t.Find("Name").GetComponent<IXUILabel>();
			IXUILabel Name_cnt = t.Find("MemberCount").GetComponent<IXUILabel>();
			IXUILabel Name_time = t.Find("Time").GetComponent<IXUILabel>();
			IXUIButton Btn_join = t.Find("BtnJoin").GetComponent<IXUIButton>();

			var srd	= XSingleton<XSceneMgr>.singleton.GetSceneData(info.sceneid);
			Name_dungeon.SetText(srd.Comment);
			Name_inviter.SetText(info.invitename);
			Btn_join.ID = (ulong)index;

			// info.time is in seconds since 1970 and is shown as hours and minutes. The member
			// count is shown against a fixed size of 4, for example 3/4.
			Name_time.SetText(XSingleton<UiUtility>.singleton.TimeFormatSince1970(info.time, "HH:mm", true));
			Name_cnt.SetText(string.Format("{0}/{1}", info.cnt, 4));

			// The handler is chosen per row from isleader: leader entries go through ReqTeamAgree,
			// and the others call ReqEnterBossScene with the entry's scene ID.
			if (info.isleader)
				Btn_join.RegisterClickEventHandler(_OnJoinBtnClick);
			else
				Btn_join.RegisterClickEventHandler(_OnEnterSceneClick);
		}

		bool _OnJoinBtnClick(IXUIButton go)
		{
			var index	= (int)go.ID;
			// The index is checked again against the current list length before it is used.
			if (index >= doc.InvitedList.Count)
				return true;

			var invitedInfo = doc.InvitedList[index];
			doc.ReqTeamAgree(invitedInfo);
			return true;
		}

		bool _OnEnterSceneClick(IXUIButton go)
		{
			var index = (int)go.ID;
			if (index >= doc.InvitedList.Count)
				return true;

			var invitedInfo = doc.InvitedList[index];
			doc.ReqEnterBossScene(invitedInfo.sceneid);
			return true;
		}
	}
}
