/*
 * Shows a pop-up for the random boss mode that either lists players to invite (friend, guild and
 * recommended tabs) or lists teams already in battle that the player can apply to join.
 * ShowTypeView fixes the mode before the dialog opens, and OnShow then checks the matching tab.
 * Each tab change sends a request through XRandomBossDocument and redraws at once from the cached
 * lists. The view registers itself with XRandomBossDocument and XTeamInviteDocument in Init and
 * clears those links in OnUnload, so the documents can call LocalServerRefresh to redraw without
 * sending another request. Tab 3 is the in-battle team list, and every other tab index selects a
 * list in XTeamInviteDocument.InviteLists.
 */
using System;
using System.Linq;
using System.Text;
using XUtliPoolLib;
using UILib;
using UnityEngine;

namespace XMainClient
{
	internal class RandomBossTeamInviteView : UI.UICommon.DlgBase<RandomBossTeamInviteView, RandomBossTeamInviteBehaviour>
	{
		public override string fileName { get { return "GameSystem/RandBoss/RandomBossTeamInvite"; } }
		public override bool autoload { get { return true; } }

		/// <summary>
		/// Index of the checked toggle, taken from its ID. It is -1 until a toggle is checked, and
		/// every refresh, row update and click returns early while it is negative. Value 3 selects
		/// the in-battle team list; any other value indexes _InviteDoc.InviteLists.
		/// </summary>
		public int SelectedTab = -1;

		/// <summary>
		/// Chooses which toggles ShowToggle displays. It changes only through ShowTypeView while
		/// the dialog is hidden.
		/// </summary>
		TeamInviteClickType m_CurrType = TeamInviteClickType.Invite;

        private XRandomBossDocument _RandDoc;
        private XTeamInviteDocument _InviteDoc;
        private XGuildDocument _GuildDoc;

		protected override void Init()
		{
			base.Init();
			_GuildDoc = XDocuments.GetSpecificDocument<XGuildDocument>(XGuildDocument.uuID);
            _RandDoc = XDocuments.GetSpecificDocument<XRandomBossDocument>(XRandomBossDocument.uuID);
			// These back-references let the documents reach this view; OnUnload sets both to null
			// again.
			_RandDoc.InviteView = this;
            _InviteDoc = XDocuments.GetSpecificDocument<XTeamInviteDocument>(XTeamInviteDocument.uuID);
			_InviteDoc.RandBossInviteView = this;

            // Remembers the boss toggle's layout position, because Join mode moves it into the
            // recommend toggle's slot and Invite mode must put it back.
            bossvect = uiBehaviour.m_ToggleBoss.gameObject.transform.localPosition;
        }

		public override void RegisterEvent()
		{
			base.RegisterEvent();
			// All four toggles share one handler, which tells them apart by their ID.
			uiBehaviour.m_ToggleFriend.RegisterOnCheckEventHandler(_OnToggleChanged);
			uiBehaviour.m_ToggleGuild.RegisterOnCheckEventHandler(_OnToggleChanged);
			uiBehaviour.m_ToggleRecommand.RegisterOnCheckEventHandler(_OnToggleChanged);
			uiBehaviour.m_ToggleBoss.RegisterOnCheckEventHandler(_OnToggleChanged);

            // Init handlers wire the button of each pooled row once. Update handlers fill a row
            // with data for the index it is bound to.
            uiBehaviour.m_RalationWrapContent.RegisterItemInitEventHandler(_WrapContentRalationItemInit);
            uiBehaviour.m_RalationWrapContent.RegisterItemUpdateEventHandler(_WrapContentRalationItemUpdated);
            uiBehaviour.m_BossWrapContent.RegisterItemInitEventHandler(_WrapContentBossItemInit);
            uiBehaviour.m_BossWrapContent.RegisterItemUpdateEventHandler(_WrapContentBossItemUpdated);
            uiBehaviour.m_ClosedSpr.RegisterSpriteClickEventHandler(_OnCloseClicked);
            uiBehaviour.m_BtnClose.RegisterSpriteClickEventHandler(_OnCloseClicked);
        }

		protected override void OnShow()
		{
			base.OnShow();
			ShowToggle();
			_TryRefresh();
		}

		public void ShowTypeView(TeamInviteClickType type)
		{
			// The call is ignored while the dialog is visible, so the mode cannot change under an
			// open dialog.
			if (IsVisible())
			{
				return;
			}
            m_CurrType = type;
			SetVisibleWithAnimation(true, null);
		}

        private Vector3 bossvect;
		public void ShowToggle()
		{
            // Invite shows the friend, guild and recommend toggles and checks recommend. Join
            // shows only the boss toggle, checks it and moves it to where the recommend toggle
            // sits.
            switch (m_CurrType)
            {
                case TeamInviteClickType.Invite:
                    {
                        uiBehaviour.m_ToggleFriend.SetVisible(true);
                        uiBehaviour.m_ToggleGuild.SetVisible(true);
                        uiBehaviour.m_ToggleRecommand.SetVisible(true);
                        uiBehaviour.m_ToggleBoss.SetVisible(false);
                        uiBehaviour.m_ToggleRecommand.bChecked = true;
                        // Calling the handler here sets SelectedTab from this toggle and sends the
                        // matching request, whether or not the bChecked assignment raised the
                        // check event itself.
                        _OnToggleChanged(uiBehaviour.m_ToggleRecommand);
                        uiBehaviour.m_ToggleBoss.gameObject.transform.localPosition = bossvect;
                    }
                    break;
                case TeamInviteClickType.Join:
                    {
                        uiBehaviour.m_ToggleFriend.SetVisible(false);
                        uiBehaviour.m_ToggleGuild.SetVisible(false);
                        uiBehaviour.m_ToggleRecommand.SetVisible(false);
                        uiBehaviour.m_ToggleBoss.SetVisible(true);
                        uiBehaviour.m_ToggleBoss.bChecked = true;
                        _OnToggleChanged(uiBehaviour.m_ToggleBoss);
                        uiBehaviour.m_ToggleBoss.gameObject.transform.localPosition = uiBehaviour.m_ToggleRecommand.gameObject.transform.localPosition;
                    }
                    break;
             }
		}

		public override void StackRefresh()
		{
			// Runs when the dialog comes back to the top of the stack and requests fresh data just
			// as showing does.
			_TryRefresh();
		}

		protected override void OnHide()
		{
			base.OnHide();
		}

		protected override void OnUnload()
		{
			base.OnUnload();

			_InviteDoc.RandBossInviteView = null;
            _RandDoc.InviteView = null;
		}

		public override void OnUpdate()
		{
			base.OnUpdate();
		}

		private void _OnCloseClicked(IXUISprite iSp)
		{
			SetVisible(false, true);
		}

		//--------------------------------------------------------------------------------------------------------------------
		//View -> Network
		//--------------------------------------------------------------------------------------------------------------------
		void _TryRefresh()
		{
			if (SelectedTab < 0)
				return;

			// Each branch sends a request and then redraws straight away from the cached list. The
			// older data stays on screen until LocalServerRefresh redraws it.
			if (SelectedTab != 3)
            {
                _RandDoc.ReqInviteList();
                RefreshInvite();
            }
            else
            {
                _RandDoc.ReqTeamListInBattle();
                RefreshTeam();
            }
        }

		//--------------------------------------------------------------------------------------------------------------------
		//Network - > View
		//--------------------------------------------------------------------------------------------------------------------
		public void LocalServerRefresh()
		{
			if (SelectedTab < 0)
				return;
			
			if (SelectedTab != 3)
				RefreshInvite();
			else
				RefreshTeam();
        }

        #region BtnClick
        bool _OnToggleChanged(IXUICheckBox go)
		{
			// Unchecking a toggle fires this handler too, so only the toggle that becomes checked
			// changes the tab and triggers a refresh.
			if (!go.bChecked)
				return true;

			SelectedTab = (int)go.ID;
			_TryRefresh();
			return true;
		}

		void SetInviteBtnVisible(bool isvisiable)
		{
			// The relation panel and the boss panel are always shown one at a time.
			uiBehaviour.m_TeamRalation.SetActive(isvisiable);
			uiBehaviour.m_TeamBoss.SetActive(!isvisiable);
		}
        #endregion


        void RefreshInvite()
        {
			SetInviteBtnVisible(true);
			// InviteLists is indexed by tab number, so every tab ID other than 3 must be a valid
			// index into it.
			var teamList = _InviteDoc.InviteLists[SelectedTab];
            var count = teamList.Count;
            // Rows are drawn through _WrapContentRalationItemUpdated. The scroll view is reset to
            // its start, and the empty-list hint shows when the count is 0.
            uiBehaviour.m_RalationWrapContent.SetContentCount(count, false);
            uiBehaviour.m_RalationScrollView.ResetPosition();
            uiBehaviour.m_EmptyList.SetActive(count == 0);
        }

		private void _WrapContentRalationItemInit(Transform t, int index)
		{
			IXUIButton btn = t.Find("BtnInvite").GetComponent<IXUIButton>();
			btn.RegisterClickEventHandler(_OnInviteClick);
		}

		private void _WrapContentRalationItemUpdated(Transform t, int index)
		{
			// With no tab, or with tab 3, no invite list is selected, so the row is left as it is.
			if (SelectedTab < 0)
				return;

			if (SelectedTab == 3)
				return;

			var info = _InviteDoc.InviteLists[SelectedTab][index];
			if( info == null)
				return;

			IXUILabelSymbol Name = t.Find("Info/Name").GetComponent<IXUILabelSymbol>();
			IXUILabel Level = t.Find("Info/Level").GetComponent<IXUILabel>();
			IXUISprite Profession = t.Find("Info/AvatarBG/Avatar").GetComponent<IXUISprite>();
			IXUISprite ProfessionBg = t.Find("Info/Profession").GetComponent<IXUISprite>();
			IXUILabel Power = t.Find("Info/AvatarBG/BattlePointBG/Power").GetComponent<IXUILabel>();
			IXUILabel GuildName = t.Find("Info/GuildName").GetComponent<IXUILabel>();

			IXUIButton invitBtn = t.Find("BtnInvite").GetComponent<IXUIButton>();
			GameObject invited = t.Find("Invited").gameObject;
			IXUILabel state = t.Find("State").GetComponent<IXUILabel>();

			Transform relation = t.Find("Info/AvatarBG/Relation");
            Transform plat = t.Find("Info/AvatarBG/Plat/wxLaunch");
            Transform qq = t.Find("Info/AvatarBG/Plat/qqLaunch");
			Transform online = t.Find("Info/AvatarBG/Status/Online");
			Transform offline = t.Find("Info/AvatarBG/Status/Offline");
			Transform picFrameParent = t.Find("Info/AvatarBG/PicFrameParent");

            // The name and the VIP icon string from XRechargeDocument are combined into one label
            // text.
            Name.InputText = XSingleton<XCommon>.singleton.StringCombine(info.name, XRechargeDocument.GetVIPIconString(info.vip));
			Level.SetText("Lv." + info.level);
			Profession.spriteName = XSingleton<XProfessionSkillMgr>.singleton.GetProfHeadIcon2((int)info.profession);

			// The profession ID picks the head icon and, through its skill table row, the
			// profession badge. If no row is found, the badge keeps its previous sprite.
			UInt32 professionBgIndex = info.profession;
			ProfSkillTable.RowData skillGroupInfo = XSingleton<XProfessionSkillMgr>.singleton.GetByProfID((int)professionBgIndex);
			if (skillGroupInfo != null)
				ProfessionBg.SetSprite(skillGroupInfo.ProfIcon, skillGroupInfo.ProIconAtlas, false, false);

			Power.SetText(info.ppt.ToString());

			GuildName.SetText(XSingleton<XProfessionSkillMgr>.singleton.GetProfName((int)info.profession));

			// The row index is stored on the button so _OnInviteClick can find the same entry in
			// the current tab's list.
			invitBtn.ID = (UInt64)index;
			// Once an entry is marked sent, the invite button is hidden and the Invited marker is
			// shown in its place.
			invitBtn.SetVisible(!info.bSent);
			invited.SetActive(info.bSent);

			online.gameObject.SetActive(info.isOnline);
			offline.gameObject.SetActive(!info.isOnline);

		}


		bool _OnInviteClick(IXUIButton go)
		{
			if (SelectedTab < 0 || SelectedTab == 3)
				return true;

			var invitedInfo = _InviteDoc.InviteLists[SelectedTab][(int)go.ID];
			if (invitedInfo == null)
				return true;

			// Only a request is sent here, and the row itself is not changed. The button stays
			// until the list data is redrawn.
			_RandDoc.ReqTeamOp(TALNEVEX.RandomBossReqType.RandomBoss_TeamInvite, invitedInfo.uid);
            return true;
        }

        void RefreshTeam()
        {
			SetInviteBtnVisible(false);
			// Reads the cached in-battle teams from XRandomBossDocument.
			var teamList = _RandDoc.TeamInBattleInfo;

            var count = teamList.Count;
			uiBehaviour.m_BossWrapContent.SetContentCount(count, false);
			uiBehaviour.m_BossScrollView.ResetPosition();
			uiBehaviour.m_EmptyList.SetActive(count == 0);
        }

		private void _WrapContentBossItemInit(Transform t, int index)
		{
			IXUIButton btn = t.Find("BtnInvite").GetComponent<IXUIButton>();
			btn.RegisterClickEventHandler(_JoinTeamClick);
		}

        private void _WrapContentBossItemUpdated(Transform t, int index)
        {
			// The boss rows are drawn only while tab 3 is selected, and indices past the end of
			// the cached list are skipped.
			if (SelectedTab != 3)
				return;

			if (index >= _RandDoc.TeamInBattleInfo.Count)
				return;

			var info = _RandDoc.TeamInBattleInfo[index];
			// Stores the row index on the button so _JoinTeamClick can find the team again.
			t.Find("BtnInvite").GetComponent<IXUIButton>().ID = (ulong)(uint)index;

			//set member info
			GameObject leaderFlag = t.Find("Info/Members/Leader").gameObject;
	
			IXUILabel teamName = t.Find("Info/TeamName").GetComponent<IXUILabel>();
	
			// The leader flag is hidden first and shown again only when a member's roleid matches
			// leaderid, so a reused row never keeps an old flag.
			leaderFlag.SetActive(false);
			int i = 0;
			// i carries over into the next loop. Members fill slots from Member0 upward, and the
			// remaining slots up to Member3 are cleared. With 2 members, Member0 and Member1 get
			// icons, while Member2 and Member3 have their Prof sprite hidden.
			for(; i < info.members.Count; ++i)
			{
				Transform member = t.Find("Info/Members/Member" + i);
				_SetTeamMemberUI( member, info.members[i]);
	
				if (info.members[i].roleid == info.leaderid)
				{
					leaderFlag.SetActive(true);
					// The flag moves onto the leader's slot, and the team title is built from the
					// leader's name using the RANDBOSS_TEAMLEADER_NAME format string.
					leaderFlag.transform.localPosition = member.localPosition;
					teamName.SetText(string.Format(XStringDefineProxy.GetString("RANDBOSS_TEAMLEADER_NAME"), info.members[i].name));
				}
			}
			
			for (; i < 4; ++i)
				_SetTeamMemberUI(t.Find("Info/Members/Member" + i), null);
        }

		private void _SetTeamMemberUI(Transform t, TALNEVEX.RandomBossTeamMemberInfo info)
		{
			// A missing slot transform is skipped. A null member hides the profession icon so the
			// slot shows as an empty seat.
			if (t == null)
				return;

			if (info == null)
			{
				t.Find("Prof").gameObject.SetActive(false);
				return;
			}

			t.Find("Prof").gameObject.SetActive(true);
			IXUISprite prof = t.Find("Prof").GetComponent<IXUISprite>();
			Transform relation = t.Find("Relation");
			prof.SetVisible(true);
			prof.SetSprite(XSingleton<XProfessionSkillMgr>.singleton.GetProfHeadIcon2((int)info.pro));

			Transform picFrameParent = t.Find("PicFrameParent");
		}

        bool _JoinTeamClick(IXUIButton btn)
        {
			var index = (int)btn.ID;
			// The button ID is the row index set in _WrapContentBossItemUpdated, and the whole
			// team entry is passed to ApplyInTeam.
			_RandDoc.ApplyInTeam(_RandDoc.TeamInBattleInfo[index]);
            return true;
        }
	}
}
