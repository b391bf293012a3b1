/*
 * Keeps the player's inbox of pending friend requests, guild inheritance offers and team invites,
 * and turns agree, refuse and bulk actions on it into network requests. OnGetInfo rebuilds the
 * whole list from the server's notification reply in a fixed order: friends, then inheritance
 * offers, then team invites. It also stores per-kind counts that the bulk actions check before
 * sending. ReqAgree and ReqRefuse address entries by their index in that order, while OnInvHistory
 * swaps out only the team invites. Each method that changes the list redraws the attached view
 * while it is visible, and a reconnect refetches the inbox only if the hint view singleton is
 * showing.
 */
using TALNEVEX;
using System.Collections.Generic;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
    internal class XEventHintDocument : XDocComponent
    {
        /// <summary>
        /// Computed once from the class name string and returned by ID.
        /// </summary>
        public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XEventHintDocument");
        public override uint ID
        {
            get
            { 
                return XEventHintDocument.uuID;
            }
        }

        /// <summary>
        /// Assigned from outside; while it is null or hidden, list changes are still kept but
        /// nothing is redrawn.
        /// </summary>
        private XEventHintView _view = null;
        public XEventHintView View
        {
            get 
            {
                return _view; 
            }
			set
			{
				_view = value;
			}
        }

        /// <summary>
        /// Holds all three kinds in one list, and the indexes passed to ReqAgree and ReqRefuse are
        /// positions in it, so any reordering changes which entry an index picks.
        /// </summary>
        private List<InviteInfo> _invitelist = new List<InviteInfo>();

        public List<InviteInfo> InviteList
        {
            get
            {
                return _invitelist;
            }
        }

        protected override void OnReconnected(XReconnectedEventArgs arg)
        {
            // When the view is hidden the inbox keeps its pre-reconnect contents until ReqInfo is
            // called again.
            if (XEventHintView.singleton != null && XEventHintView.singleton.IsVisible())
            {
                this.ReqInfo();
            }
        }

        public void ReqInfo()
        {
            RpcC2M_GetAllNotfyInfo rpc = new RpcC2M_GetAllNotfyInfo();   
            XSingleton<XClientNetwork>.singleton.Send(rpc);
        }

        /// <summary>
        /// These counts come from the last OnGetInfo reply (TeaminviteCount also from OnInvHistory)
        /// and are not lowered by ReqAgree or ReqRefuse, so they can exceed the entries left in the
        /// list.
        /// </summary>
        private int FriendsinviteCount;
        private int TeaminviteCount;
        private int GuildInheritCount;

        public void ReqIgnoreAll()
        {
            //忽略全部
            if (TeaminviteCount != 0)
            {
                // Only team invites get an ignore-all request; friend and inheritance entries stay
                // untouched, both here and on the server.
                RpcC2M_InvHistoryC2MReq rpc = new RpcC2M_InvHistoryC2MReq();
                rpc.oArg.type = InvHReqType.INVH_UNF_IGNORE_ALL;
                XSingleton<XClientNetwork>.singleton.Send(rpc);
            }
        }

        /// <summary>
        /// Sends up to three separate requests, one per kind whose count is nonzero, and does not
        /// change the list itself. Example: counts of 2 friends, 0 team invites and 1 inheritance
        /// offer send the friend request carrying both friend role ids plus the inheritance delete,
        /// and no team request.
        /// </summary>
        public void ReqRefuseAll()
        {
            //暂时拒绝
            if (TeaminviteCount != 0)
            {
                RpcC2M_InvHistoryC2MReq rpc = new RpcC2M_InvHistoryC2MReq();
                rpc.oArg.type = InvHReqType.INVH_REFUSE_FORNOW;
                XSingleton<XClientNetwork>.singleton.Send(rpc);
            }
            if (FriendsinviteCount != 0)
            {
                RpcC2M_DoAddFriendNew rpc = new RpcC2M_DoAddFriendNew();
                // Gathers every friend entry still in the list into one request, so requests
                // already answered one by one are not included again.
                for (int i = 0; i < _invitelist.Count; i++)
                {
                    if (_invitelist[i].type == InviteType.Friendinvite)
                    {
                        rpc.oArg.roleid.Add(_invitelist[i].invitorid);
                    }
                }
                rpc.oArg.op = FriendOpType.Friend_IgnoreApply;
                XSingleton<XClientNetwork>.singleton.Send(rpc);
            }

            if (GuildInheritCount != 0)
            { 
                // Carries no role id, so it covers the inheritance offers as a whole rather than
                // one entry.
                RpcC2M_DelGuildInherit rpc = new RpcC2M_DelGuildInherit();
                XSingleton<XClientNetwork>.singleton.Send(rpc);
            }
        }

        /// <summary>
        /// id is an index into InviteList, in the order OnGetInfo built it, and must be in range.
        /// The entry is removed before the request is sent, and the view is redrawn without it.
        /// </summary>
        public void ReqRefuse(int id)
        {
            // List indexing throws ArgumentOutOfRangeException for an id outside 0..Count-1,
            // before anything is removed or sent.
            InviteInfo data = _invitelist[id];
            _invitelist.RemoveAt(id);

            InviteType type = data.type;
            switch (type)
            {
                case InviteType.Friendinvite:
                    {
                        //已经是好友
                        if (XFriendsView.singleton.GetFriendDataById(data.invitorid) != null)
                            XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("FRIENDS_ALREADY_FRIENDS"), "fece00");
                        //发协议告诉服务器
                        RpcC2M_DoAddFriendNew rpc = new RpcC2M_DoAddFriendNew();
                        // The already-friends tip is only informational; the ignore request is
                        // still sent.
                        rpc.oArg.roleid.Add(data.invitorid);
                        rpc.oArg.op = FriendOpType.Friend_IgnoreApply;
                        XSingleton<XClientNetwork>.singleton.Send(rpc);
                    }
                    break;
                case InviteType.TeamInvite:
                    {
                        PtcC2M_TeamInviteAckC2M ptc = new PtcC2M_TeamInviteAckC2M();
                        ptc.Data.accept = false;
                        // For team entries invitorid holds the invite id stored by SetTeamInvite,
                        // not a role id, and is narrowed back to uint for the ack.
                        ptc.Data.inviteid = (uint)data.invitorid;
                        XSingleton<XClientNetwork>.singleton.Send(ptc);
                    }
                    break;
                case InviteType.GuildInherit:
                    {
                        //发协议
                        RpcC2M_AceptGuildInherit rpc = new RpcC2M_AceptGuildInherit();
                        // For inheritance entries invitorid is the offering role's id; refuse set
                        // to true makes the accept RPC a refusal.
                        rpc.oArg.roleId = data.invitorid;
                        rpc.oArg.refuse = true;
                        XSingleton<XClientNetwork>.singleton.Send(rpc);
                    }
                    break;
                default:
                    // An unknown type is only logged; the entry has already been removed and is
                    // not put back.
                    XSingleton<XDebug>.singleton.AddErrorLog("InviteType is error\n");
                    break;
            }
            if (View != null && View.IsVisible())
                View.RefreshInviteUI();
        }

        /// <summary>
        /// Same index rule and removal order as ReqRefuse. A mentoring offer that the level check
        /// blocks goes back to its place, as nothing was sent.
        /// </summary>
        public void ReqAgree(int id)
        {
            InviteInfo data = _invitelist[id];
            _invitelist.RemoveAt(id);
            
            InviteType type = data.type;
            switch (type)
            {
                case InviteType.Friendinvite:
                    {
                        //已经是好友
                        if (XFriendsView.singleton.GetFriendDataById(data.invitorid) != null)
                            XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("FRIENDS_ALREADY_FRIENDS"),"fece00");

                        // 发协议告诉服务器
                        RpcC2M_DoAddFriendNew rpc = new RpcC2M_DoAddFriendNew();
                        rpc.oArg.roleid.Add(data.invitorid);
                        // Same request as in ReqRefuse but with the agree operation; the
                        // already-friends tip again does not stop it.
                        rpc.oArg.op = FriendOpType.Friend_AgreeApply;
                        XSingleton<XClientNetwork>.singleton.Send(rpc);
                    }
                    break;
                case InviteType.TeamInvite:
                    {
                        PtcC2M_TeamInviteAckC2M ptc2 = new PtcC2M_TeamInviteAckC2M();
                        ptc2.Data.accept = true;
                        ptc2.Data.inviteid = (uint)data.invitorid;
                        XSingleton<XClientNetwork>.singleton.Send(ptc2);
                    }
                    break;
                case InviteType.GuildInherit:
                    {
                        // data.level comes from the offer's lvl field in SetGuildInherit, and this
                        // check decides between restoring the entry and sending.
                        if (!XGuildInheritDocument.IsInherit(data.level))
                        {
                            XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("ERR_GUILD_INHERIT_LVL"),"fece00");
                            // Reinserting at the same id restores the original order, and the
                            // break leaves the switch so no request goes out; the redraw below
                            // still runs.
                            _invitelist.Insert(id, data);
                            break;
                        }

                        //发协议
                        RpcC2M_AceptGuildInherit rpc = new RpcC2M_AceptGuildInherit();
                        rpc.oArg.roleId = data.invitorid;
                        rpc.oArg.refuse = false;
                        XSingleton<XClientNetwork>.singleton.Send(rpc);
                    }
                    break;
                default:
                    XSingleton<XDebug>.singleton.AddErrorLog("InviteType is error\n");
                    break;
            }
            if (View != null && View.IsVisible())
                View.RefreshInviteUI();
        }
		
        public void OnGetInfo(GetAllNotfyInfoRes Res)
        {
            // Clearing first makes each reply replace the inbox rather than append to it.
            _invitelist.Clear();
            // Example: 2 friend requests, 1 inheritance offer and 3 team invites give indexes 0-1
            // for friends, 2 for the offer and 3-5 for team invites.
            FriendsinviteCount = Res.applyList.applylist.Count;
            for (int i = 0; i < Res.applyList.applylist.Count; i++)
            {
                InviteInfo data = new InviteInfo();
                data.SetFriendData(Res.applyList.applylist[i]);
                _invitelist.Add(data);
            }

            GuildInheritCount = Res.inheritList.data.Count;
            for (int i = 0; i < Res.inheritList.data.Count; i++)
            {
                InviteInfo data = new InviteInfo();
                data.SetGuildInherit(Res.inheritList.data[i]);
                _invitelist.Add(data);
            }

            // Team invites are added last, which OnInvHistory keeps when it appends their
            // replacements.
            TeaminviteCount = Res.inviteList.invUnfH.Count;
            for (int i = 0; i < Res.inviteList.invUnfH.Count; i++)
            {
                InviteInfo data = new InviteInfo();
                data.SetTeamInvite(Res.inviteList.invUnfH[i]);
                _invitelist.Add(data);
            }
            if (View != null && View.IsVisible())
                View.RefreshInviteUI();
        }

        /// <summary>
        /// The team invites follow the reply to ignore-all or refuse-all, which lists those still
        /// open; they stay last, as OnGetInfo puts them.
        /// </summary>
        public void OnInvHistory(InvHistoryRes Res)
        {
            // Removes team entries wherever they sit, leaving friend and inheritance entries in
            // their relative order.
            _invitelist.RemoveAll(info => info.type == InviteType.TeamInvite);
            TeaminviteCount = Res.invUnfH.Count;
            for (int i = 0; i < Res.invUnfH.Count; i++)
            {
                InviteInfo data = new InviteInfo();
                data.SetTeamInvite(Res.invUnfH[i]);
                _invitelist.Add(data);
            }
            if (View != null && View.IsVisible())
                View.RefreshInviteUI();
        }

        /// <summary>
        /// The invites that a successful reply answered leave the inbox, which redraws.
        /// </summary>
        public void RemoveInvites(System.Predicate<InviteInfo> answered)
        {
            // The predicate is tested on every entry, so all matches are removed, not only the
            // first.
            _invitelist.RemoveAll(answered);
            if (View != null && View.IsVisible())
                View.RefreshInviteUI();
        }
    }

    /// <summary>
    /// One inbox entry whose filled fields depend on the setter used: invitorid is a role id for
    /// friend and inheritance entries but the invite id for team entries, and time, level,
    /// invitorRelation and briefData are set only by some setters.
    /// </summary>
    class InviteInfo
    {
        public InviteType type;
        public ulong invitorid;
        public string invitorName;
        public uint time;
        public uint profession;
        public string guild;
        public uint ppt;
        public uint level;

        public void SetFriendData(Friend2Client res)
        {
            type = InviteType.Friendinvite;
            invitorid = res.roleid;
            invitorName = res.name;
            guild = res.guildname;
            ppt = res.powerpoint;
            level = res.level;
            profession = res.profession;
        }
        public XTeamRelation invitorRelation = new XTeamRelation();
        public XTeamBriefData briefData = new XTeamBriefData();

        public void SetTeamInvite(TeamInvite res)
        {
			type = InviteType.TeamInvite;
			invitorName = res.invfromrolename;
            // The inviter's role id is kept only in the relation, because invitorid takes the
            // invite id.
            invitorRelation.UpdateRelation(res.invfromroleid, res.invguildid, res.invdragonguildid);
			invitorid = res.inviteID;
            briefData.dungeonID = res.teambrief.expID;
            // The expedition row for the team's dungeon supplies the name, total player count and
            // gold group settings below.
            ExpeditionTable.RowData rowData = XDocuments.GetSpecificDocument<XExpeditionDocument>(XExpeditionDocument.uuID).GetExpeditionDataByID((int)briefData.dungeonID);
            briefData.dungeonName = XExpeditionDocument.GetFullName(rowData, 0);
            briefData.totalMemberCount = rowData.PlayerNumber;
            // A missing extrainfo gives a power limit of 0, while goldGroup.SetData receives
            // extrainfo as it is, null included.
            briefData.teamPPT = res.teambrief.extrainfo==null?0: res.teambrief.extrainfo.pptlimit;
            briefData.currentMemberCount = res.teambrief.teamMemberCount;
            briefData.goldGroup.SetData(res.teambrief.extrainfo, rowData);
            time = res.invTime;
            profession = res.profession;
        }

        public void SetGuildInherit(InheritData res)
        {
            type = InviteType.GuildInherit;
            invitorid = res.roleId;
            invitorName = res.name;
            time = res.time;
            level = res.lvl;
            profession = res.profession;
        }
    }
}
