/*
 * Drives the team panel of the random boss view. Init reads guild boss limits from global config,
 * fetches the random boss and world boss documents, registers itself on the random boss document,
 * and sets up a pool of teammate rows. While the panel is shown in a rare boss scene, it asks the
 * document for the player's team every half second of real time. RefreshSelfTeam redraws the rows,
 * the per-row leave, kick and captain buttons, and the invite and join buttons beneath them.
 * Clicks are forwarded to the document or open the invite dialog in invite or join mode.
 */
using System.Collections.Generic;
using UILib;

using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    class RandomBossTeamHandler : DlgHandlerBase
    {
        private List<int> RandGuildBossScenes = new List<int>();
        private List<int> RandGuildBossMaxEnterCnt = new List<int>();
        private List<int> RandGuildBossGuildLimit = new List<int>();
        /// <summary>
        /// The default of 30 is replaced in Init by the RandBossMaxEnterCount config value.
        /// </summary>
        private int RandBossMaxEnterCount = 30;

        XUIPool m_TeamUIPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

        Transform _TeamPanel;
        XRandomBossDocument _doc;
        XWorldBossDocument _world_doc;

        GameObject m_Time;
        int m_CurIndex;

        IXUISprite m_TeamInvite;
        IXUISprite m_TeamJoin;

        bool m_IsGuildBoss;

        protected override void Init()
        {
            base.Init();
            RandGuildBossScenes = XSingleton<XGlobalConfig>.singleton.GetIntList("RandGuildBossScenes");
            RandGuildBossMaxEnterCnt = XSingleton<XGlobalConfig>.singleton.GetIntList("RandGuildBossMaxEnterCnt");
            RandGuildBossGuildLimit = XSingleton<XGlobalConfig>.singleton.GetIntList("RandGuildBossGuildLimit");
            RandBossMaxEnterCount = XSingleton<XGlobalConfig>.singleton.GetInt("RandBossMaxEnterCount");
            _doc = XDocuments.GetSpecificDocument<XRandomBossDocument>(XRandomBossDocument.uuID);
            // Stores this handler on the document; OnUnload sets it back to null so the document
            // keeps no reference to it after unload.
            _doc.RandBossTeamHandler = this;
            _world_doc = XDocuments.GetSpecificDocument<XWorldBossDocument>(XWorldBossDocument.uuID);

            m_TeamInvite = PanelObject.transform.Find("TeamPanel/Add").GetComponent<IXUISprite>();
            m_TeamJoin = PanelObject.transform.Find("TeamPanel/Add (1)").GetComponent<IXUISprite>();
            m_Time = PanelObject.transform.Find("Time").gameObject;
            m_Time.SetActive(false);

            _TeamPanel = PanelObject.transform;

            Transform _Tpl = PanelObject.transform.Find("TeamPanel/TeammateTpl");
            // Rows are cloned from TeammateTpl under TeamPanel, and RefreshSelfTeam positions them
            // relative to the template's own local position.
            m_TeamUIPool.SetupPool(_Tpl.parent.gameObject, _Tpl.gameObject, 4, false);
        }

        protected override void OnShow()
        {
            base.OnShow();
            // All rows go back to the pool so the panel shows no stale team before new data
            // arrives.
            m_TeamUIPool.ReturnAll(false);

            m_IsGuildBoss = _world_doc.IsGuildBossScene();
            if (m_IsGuildBoss)
            {
                // Finds the index of the current scene in the configured guild boss scene list. If
                // the scene is not in the list, m_CurIndex keeps its earlier value, which is 0 the
                // first time.
                for (int i = 0; i < RandGuildBossScenes.Count; i++)
                {
                    if (RandGuildBossScenes[i] == (int)XSingleton<XScene>.singleton.SceneID)
                    {
                        m_CurIndex = i;
                        break;
                    }
                }
            }

            if (_world_doc.IsRareBossScene())
            {
                // Requests the team once on show, so the rows can fill without waiting for the
                // first timed refresh.
                _doc.ReqSelfTeamInfo();
            }
        }

        private float _refreshTime = 0f;

        public override void OnUpdate()
        {
            base.OnUpdate();
            
            // Limits requests to one per 0.5 s of real time, which the game's time scale does not
            // affect. Because _refreshTime starts at 0, the first update fires once
            // realtimeSinceStartup passes 0.5.
            if (Time.realtimeSinceStartup - _refreshTime > 0.5f)
            {
                if (_doc != null)
                {
                    if (_world_doc.IsRareBossScene())
                    {
                        _doc.ReqSelfTeamInfo();
                    }
                }
                // The timestamp is reset even when no request is sent, so the check waits another
                // half second outside rare boss scenes too.
                _refreshTime = Time.realtimeSinceStartup;
            }
        }

        public override void RegisterEvent()
        {
            base.RegisterEvent();
            m_TeamInvite.RegisterSpriteClickEventHandler(OnAddInviteClick);
            m_TeamJoin.RegisterSpriteClickEventHandler(OnAddJoinClick);
        }

        public override void StackRefresh()
        {
            base.StackRefresh();
        }

        public override void OnUnload()
        {
            base.OnUnload();
            _doc.RandBossTeamHandler = null;
        }

        public void RefreshBattleView(TALNEVEX.RandomBossInfo info)
        {
            if (info == null || !IsVisible())
            {
                return;
            }

            _world_doc.IsGuildBossScene();
        }

        public void RefreshSelfTeam(TALNEVEX.RandombossTeamInfo info)
        {
            m_TeamUIPool.ReturnAll(false);

            // Each row i is placed one template height below the previous one: with a height of
            // 60, row 2 sits at the template's y minus 120.
            Vector3 pos = m_TeamUIPool._tpl.transform.localPosition;
            float height = m_TeamUIPool.TplHeight;

            ulong roleID = XSingleton<XAttributeMgr>.singleton.XPlayerData.RoleID;
            // Leadership and member count are stored on the document and are also used below to
            // decide which buttons show.
            _doc.IsLeader = roleID == info.leaderid;
            _doc.TeamCount = info.members.Count;
            int i = 0;
            for (i = 0; i < info.members.Count; i++)
            {
                TALNEVEX.RandomBossTeamMemberInfo member = info.members[i];
                GameObject o = m_TeamUIPool.FetchGameObject(false);
                o.transform.localPosition = pos + new Vector3(0, -height * i, 0);

                IXUILabel PlayerName = o.transform.Find("PlayerName").GetComponent<IXUILabel>();
                IXUILabel Level = o.transform.Find("Level").GetComponent<IXUILabel>();
                IXUISprite BtnCaptain = o.transform.Find("BtnCaptain").GetComponent<IXUISprite>();
                IXUISprite BtnKick = o.transform.Find("BtnKick").GetComponent<IXUISprite>();
                IXUISprite BtnLeave = o.transform.Find("BtnLeave").GetComponent<IXUISprite>();
                IXUISprite TeamLeader = o.transform.Find("TeamLeader").GetComponent<IXUISprite>();
                IXUISprite Avatar = o.transform.Find("AvatarBG/Avatar").GetComponent<IXUISprite>();
                IXUISprite Dead = o.transform.Find("Dead").GetComponent<IXUISprite>();
                
                Transform headTrans = o.transform.Find("PicFrameParent");
                
                var pre = member.pre;

                PlayerName.SetText(member.name);
                Level.SetText("Lv" + member.level);
                TeamLeader.SetVisible(member.roleid == info.leaderid);
                Avatar.SetSprite(XSingleton<XProfessionSkillMgr>.singleton.GetProfHeadIcon2((int)member.pro));
                
                // Status 1 shows the dead icon and status 2 the leave icon; 0 and any other value
                // leave the marker hidden.
                Dead.SetVisible(member.status != 0);
                Avatar.SetGrey(member.status == 0);
                if (member.status == 1)
                {
                    Dead.SetSprite("deadicon");
                }
                else if (member.status == 2)
                {
                    Dead.SetSprite("Leaveicon");
                }
                else
                {
                    Dead.SetVisible(false);
                }
                
                //解散
                BtnLeave.SetVisible(member.roleid == roleID && info.members.Count != 1);

                //踢出
                BtnKick.SetVisible(_doc.IsLeader && member.roleid != roleID);

                //队长
                BtnCaptain.SetVisible(_doc.IsLeader && member.roleid != roleID);

                // Pooled rows are reused across refreshes, so each row's IDs and click handlers
                // are set again here. The leave button carries the team id, not a member's role
                // id.
                BtnLeave.ID = info.teamid;
                BtnLeave.RegisterSpriteClickEventHandler(OnLeaveClick);

                // The kick and captain buttons carry the member's role id, which their click
                // handlers pass to the document.
                BtnKick.ID = member.roleid;
                BtnKick.RegisterSpriteClickEventHandler(OnKickClick);

                BtnCaptain.ID = member.roleid;
                BtnCaptain.RegisterSpriteClickEventHandler(OnCaptainClick);
            }

            // After the loop, i equals the member count, so the add buttons sit just under the
            // last row: with 3 members and a height of 60, the first is at the template's y minus
            // 188. A leader of a team of two or more sees only invite, a member of such a team
            // sees only join, and a solo player sees both.
            if (_doc.IsLeader && _doc.TeamCount > 1)
            {
                m_TeamInvite.SetVisible(true);
                m_TeamJoin.SetVisible(false);

                m_TeamInvite.transform.localPosition 
                    = pos + new Vector3(0, -height * i - 8, 0);
            }
            else if (!_doc.IsLeader && _doc.TeamCount > 1)
            {
                m_TeamInvite.SetVisible(false);
                m_TeamJoin.SetVisible(true);

                m_TeamJoin.transform.localPosition 
                    = pos + new Vector3(0, -height * i - 8, 0);
            }
            else
            {
                m_TeamInvite.SetVisible(true);
                m_TeamJoin.SetVisible(true);

                m_TeamInvite.transform.localPosition 
                    = pos + new Vector3(0, -height * i - 8, 0);

                // Join is offset from the row position by the invite sprite's height plus 5, which
                // stacks it under invite.
                m_TeamJoin.transform.localPosition 
                    = pos + new Vector3(0, -height * i - m_TeamInvite.spriteHeight -5, 0);
            }
        }

        #region Event

        void OnLeaveClick(IXUISprite sp)
        {
            // The ID read here is the team id that RefreshSelfTeam sets on the leave button.
            ulong roleID = sp.ID;
            _doc.ReqSelfTeamLeave(roleID);
        }

        void OnKickClick(IXUISprite sp)
        {
            ulong roleID = sp.ID;
            _doc.ReqSelfTeamKick(roleID);
        }

        void OnCaptainClick(IXUISprite sp)
        {
            ulong roleID = sp.ID;
            _doc.ReqSelfTeamChangeLead(roleID);
        }

        void OnAddInviteClick(IXUISprite sp)
        {
            // Both add buttons open the same invite dialog, and only the TeamInviteClickType
            // passed selects invite or join mode.
            DlgBase<RandomBossTeamInviteView, RandomBossTeamInviteBehaviour>.singleton.ShowTypeView(TeamInviteClickType.Invite);
        }

        void OnAddJoinClick(IXUISprite sp)
        {
            DlgBase<RandomBossTeamInviteView, RandomBossTeamInviteBehaviour>.singleton.ShowTypeView(TeamInviteClickType.Join);
        }

        #endregion

    }
}
