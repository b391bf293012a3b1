/*
 * Client-side state and server requests for random boss encounters: rare bosses, guild bosses, the
 * temporary teams formed inside a boss scene, and the invitations players send to each other.
 * Requests go out through XClientNetwork, and server replies come back through the Receive/On…
 * methods. Those methods replace the cached lists and refresh whichever UI handler is currently
 * visible. Behaviour depends on the current scene type. Hall scenes keep the boss selection lists.
 * World boss scenes only push the entry for the current scene into the damage rank panel. The
 * static reward and boss tables are filled by Execute, which must run before any lookup or
 * show-reward method reads them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XUtliPoolLib;
using XMainClient;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	internal class XRandomBossDocument : XDocComponent, IWorldBossBattleSource, IRankSource
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XRandomBossDocument");
		private List<RandomBossInfo> m_RareBossInfoList = new List<RandomBossInfo>();
		private List<RandomBossInfo> m_GuildBossInfoList = new List<RandomBossInfo>();
		/// <summary>
		/// Rank lists filled by OnGetRankInfo and handed out by GetRankList. One holds guild
		/// standings, the other individual role standings.
		/// </summary>
		private XWorldBossGuildRankList m_GuildBossRankList = new XWorldBossGuildRankList();
		private XWorldBossGuildRoleRankList m_GuildBossSoleRankList = new XWorldBossGuildRoleRankList();
		public bool IsLeader = true;

		public RandomRareBossHandler RandRareBossHandler;
		public RandomGuildBossHandler RandGuildBossHandler;
		public RandomBossTeamInviteView InviteView;
		public RandomBossTeamHandler RandBossTeamHandler;
		public XWorldBossDamageRankHandler RankHandler;
		private XWorldBossDocument _world_doc = null;


		public List<RandomBossInfo> RareBossInfoList
		{
			get
			{
				return m_RareBossInfoList;
			}
		}

		public List<RandomBossInfo> GuildBossInfoList
		{
			get
			{
				return m_GuildBossInfoList;
			}
		}

		/// <summary>
		/// Shared by every instance. The four tables below stay empty until Execute runs the
		/// loader.
		/// </summary>
		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();
		private static BossTable m_BossTableData = new BossTable();
		private static RandomGuildBossRankReward m_RandGuildBossRankReward = new RandomGuildBossRankReward();
		private static RandomBossRewardTable m_RandomBossReward = new RandomBossRewardTable();
		private static GuildAuctReward m_GuildAuctReward = new GuildAuctReward();

		private List<RandombossInviteInfo> m_InvitedList = new List<RandombossInviteInfo>();
		public int TeamCount;
		public int m_InvitedCount = 0;


		/// <summary>
		/// Selected entry in each boss panel. It is passed to the panel's RefreshHandler when the
		/// server reply arrives.
		/// </summary>
		private int CurrentRareIndex = 0;
		private int CurrentGuildIndex = 0;

		private bool IsResetRare = false;
		/// <summary>
		/// Time of the last enter-scene request, measured on Time.realtimeSinceStartup.
		/// ReqEnterBossScene uses it to throttle.
		/// </summary>
		private float fCdTime = 0F;

		public bool IsDeadGuildBoss = true;

		public List<RandombossTeamInfo> TeamInBattleInfo = new List<RandombossTeamInfo>();
		public List<int> RandomRareBossSceneList = new List<int>();

		public override uint ID
		{
			get
			{
				return XRandomBossDocument.uuID;
			}
		}

		public BattleWorldBossHandler BattleHandler { get; set; }

		public List<RandombossInviteInfo> InvitedList
		{
			get
			{
				return this.m_InvitedList;
			}
		}

		public RandomBossTeamInvitedListView InvitedView;

		public int InvitedCount
		{
			get
			{
				return this.m_InvitedCount;
			}
			set
			{
				this.m_InvitedCount = value;
				if (this.m_InvitedCount < 0)
				{
					this.m_InvitedCount = 0;
				}
				DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton.RefreshH5ButtonState(XSysDefine.XSys_RandomBossInvited, true);
			}
		}

		public override void OnAttachToHost(XObject host)
		{
			base.OnAttachToHost(host);
			this.m_InvitedCount = 0;
			// Cached once on attach. The scene checks below skip the guild boss branch if the
			// lookup yields null.
			_world_doc = XDocuments.GetSpecificDocument<XWorldBossDocument>(XWorldBossDocument.uuID);
		}

		public override void OnDetachFromHost()
		{
			base.OnDetachFromHost();
		}

		/// <summary>
		/// On each scene entry, re-syncs what that scene needs. In the Hall it refreshes
		/// invitations and the guild boss button. In a guild boss world boss scene it refreshes the
		/// countdown. A non-spectator who is not in a regular team gets the random boss UI cached
		/// for the Hall stage.
		/// </summary>
		public override void OnEnterSceneFinally()
		{
			base.OnEnterSceneFinally();
			if (XSingleton<XGame>.singleton.CurrentStage.Stage == EXStage.Hall)
			{
				this.ReqInvitedList();
				DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton.RefreshH5ButtonState(XSysDefine.XSys_RandBoss_GuildBoss, true) ;
			}
			if (XSingleton<XScene>.singleton.SceneType == SceneType.SCENE_WORLDBOSS && _world_doc != null && _world_doc.IsGuildBossScene())
			{
				this.ReqGuildBossLeftTime();
			}
			if (XSingleton<XScene>.singleton.SceneType == SceneType.SCENE_WORLDBOSS)
			{
				XTeamDocument doc = XDocuments.GetSpecificDocument<XTeamDocument>(XTeamDocument.uuID);
				if(!XSingleton<XScene>.singleton.bSpectator && !doc.bInTeam)
				{
					XSingleton<XUICacheMgr>.singleton.CacheUI(XSysDefine.Xsys_RandomBoss, EXStage.Hall);
				}
			}
		}

		/// <summary>
		/// Queues the four table loads on the shared async loader and starts it. The callback is
		/// passed to the loader's Execute.
		/// </summary>
		public static void Execute(OnLoadedCallback callback = null)
		{
			AsyncLoader.AddTask("Table/Boss", m_BossTableData, false);
			AsyncLoader.AddTask("Table/RandomGuildBossRankReward", m_RandGuildBossRankReward, false);
			AsyncLoader.AddTask("Table/RandomBossRewardTable", m_RandomBossReward, false);
			AsyncLoader.AddTask("Table/GuildAuctReward", m_GuildAuctReward, false);
			AsyncLoader.Execute(callback);
		}

		/// <summary>
		/// Only TeamInvite fills the invited role and the current scene. Other request types, such
		/// as TeamInviteListInfo, are sent with just the request type set.
		/// </summary>
		public void ReqTeamOp(RandomBossReqType op, ulong param = 0ul)
		{
			RpcC2M_RandomBossRequest req = new RpcC2M_RandomBossRequest();
			req.oArg.request = op;
		
			switch (op)
			{
				case RandomBossReqType.RandomBoss_TeamInvite:
				{		
					req.oArg.invited_roleid = param;
					req.oArg.sceneid = XSingleton<XScene>.singleton.SceneID;		
					break;
				}
				case RandomBossReqType.RandomBoss_TeamInviteListInfo:
					{
						break;
					}
		
			}
			XSingleton<XClientNetwork>.singleton.Send(req);
		}

		public override void PostUpdate(float fDeltaT)
		{
			base.PostUpdate(fDeltaT);
		}

		/// <summary>
		/// After a reconnect the left time is fetched again in a guild boss scene, so the countdown
		/// matches the server.
		/// </summary>
		protected override void OnReconnected(XReconnectedEventArgs arg)
		{
			if (XSingleton<XScene>.singleton.SceneType == SceneType.SCENE_WORLDBOSS && _world_doc != null && _world_doc.IsGuildBossScene())
			{
				this.ReqGuildBossLeftTime();
			}
		}

		/// <summary>
		/// Reads m_BossTableData, which is only populated after Execute has loaded it.
		/// </summary>
		public BossTable.RowData GetBossTableData(uint bossid)
		{
			return m_BossTableData.GetByBossID(bossid);
		}

		/// <summary>
		/// currentindex is stored for the panel matching isguildBoss and is applied when the reply
		/// reaches ReceiveBase…BossData. When isreset is true (the default), both indices are
		/// forced back to 0. For example, ReqRandomBoss(true, 3) still leaves CurrentGuildIndex at
		/// 0; only ReqRandomBoss(true, 3, false) keeps 3.
		/// </summary>
		public void ReqRandomBoss(bool isguildBoss = false, int currentindex = 0, bool isreset = true)
		{
			if (isguildBoss)
			{
				CurrentGuildIndex = currentindex;
			}
			else
			{
				CurrentRareIndex = currentindex;
			}
			IsResetRare = isreset;
			if (IsResetRare)
			{
				CurrentRareIndex = 0;
				CurrentGuildIndex = 0;
			}
			RpcC2M_RandomBossRequest req = new RpcC2M_RandomBossRequest();
			req.oArg.request = RandomBossReqType.RandomBoss_FetchInfo;
			req.oArg.isguildboss = isguildBoss;
			XSingleton<XClientNetwork>.singleton.Send(req);
		}

		/// <summary>
		/// Drops calls made less than one real second after the last send. If the previous send was
		/// at 10.2 s, a call at 10.9 s is ignored and a call at 11.3 s goes through.
		/// </summary>
		public void ReqEnterBossScene(uint sceneid)
		{
			if (Time.realtimeSinceStartup - this.fCdTime < 1f)
			{
				return;
			}
			PtcC2G_EnterSceneReq ptc = new PtcC2G_EnterSceneReq();
			ptc.Data.sceneID = sceneid;
			XSingleton<XClientNetwork>.singleton.Send(ptc);
			this.fCdTime = Time.realtimeSinceStartup;
		}

		/// <summary>
		/// In the hall or guild hall, copies the server list into the document's own list, sorts
		/// it, and refreshes the rare panel at the remembered index. In a world boss scene, it only
		/// looks for the entry whose sceneid equals the current scene and forwards it to a visible
		/// rank panel. If none matches, nothing changes. Other scene types are ignored.
		/// </summary>
		public void ReceiveBaseRareBossData(List<RandomBossInfo> bossinfos)
		{
			if (XSingleton<XScene>.singleton.SceneType == SceneType.SCENE_HALL || XSingleton<XScene>.singleton.SceneType == SceneType.SCENE_GUILD_HALL)
			{
				this.m_RareBossInfoList.Clear();
				for (int i = 0; i < bossinfos.Count; i++)
				{
					this.m_RareBossInfoList.Add(bossinfos[i]);
				}
                // Sorted with CompareRandomInfo: enterable bosses first, then by scene or refresh
                // time.
                this.m_RareBossInfoList.Sort(new Comparison<RandomBossInfo>(this.CompareRandomInfo));
				if (RandRareBossHandler != null && RandRareBossHandler.IsVisible())
				{
					RandRareBossHandler.RefreshHandler(CurrentRareIndex);
				}
			}
			else if (XSingleton<XScene>.singleton.SceneType == SceneType.SCENE_WORLDBOSS)
			{
				if (RankHandler != null && RankHandler.IsVisible())
				{
					uint crtsceneid = XSingleton<XScene>.singleton.SceneID;
					RandomBossInfo info = null;
					for (int i = 0;i < bossinfos.Count;i++)
                    {
						if(bossinfos[i].sceneid == crtsceneid)
                        {
							info = bossinfos[i];
							break;
                        }
                    }
					if(info == null)
                    {
						return;
                    }
					RankHandler.RefreshBattleNumInfo(info);
				}
			}
		}

		/// <summary>
		/// Flattens ShowReward from every row of the random boss reward table into one list.
		/// Duplicates are removed, keeping first-seen order. Rows [1,2] and [2,3] give [1,2,3]. The
		/// result is empty if the table has not been loaded.
		/// </summary>
		public List<int> GetRareShowReward()
		{
			List<int> list = new List<int>();
			for (int i = 0; i < m_RandomBossReward.Table.Length; i++)
			{
				for (int j = 0; j < m_RandomBossReward.Table[i].ShowReward.Length; j++)
				{
					int item = (int)m_RandomBossReward.Table[i].ShowReward[j];
					if(!list.Contains(item))
					{
						list.Add(item);
					}
				}
			}
			return list;
		}

		public void RefreshNotice(RandomGuildBossData data)
		{
			// Keeps the server's dead flag for the guild boss and refreshes the main interface
			// button for it.
			this.IsDeadGuildBoss = data.isdead;
			DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton.RefreshH5ButtonState(XSysDefine.XSys_RandBoss_GuildBoss, true);
		}

		/// <summary>
		/// Same scene split as ReceiveBaseRareBossData, with two differences. The list is not
		/// copied: the field is made to reference the passed list, so it is not sorted. In world
		/// boss scenes the guild's entry count is also pushed before the battle numbers.
		/// </summary>
		public void ReceiveBaseGuildBossData(List<RandomBossInfo> bossinfos)
		{
			if (XSingleton<XScene>.singleton.SceneType == SceneType.SCENE_HALL || XSingleton<XScene>.singleton.SceneType == SceneType.SCENE_GUILD_HALL)
			{
				this.m_GuildBossInfoList.Clear();
				this.m_GuildBossInfoList = bossinfos;
				if (RandGuildBossHandler != null && RandGuildBossHandler.IsVisible())
				{
					RandGuildBossHandler.RefreshHandler(CurrentGuildIndex);
				}
			}
			else if (XSingleton<XScene>.singleton.SceneType == SceneType.SCENE_WORLDBOSS)
			{
				if (RankHandler != null && RankHandler.IsVisible())
				{
					uint crtsceneid = XSingleton<XScene>.singleton.SceneID;
					RandomBossInfo info = null;
					for (int i = 0; i < bossinfos.Count; i++)
					{
						if (bossinfos[i].sceneid == crtsceneid)
						{
							info = bossinfos[i];
							break;
						}
					}
					if (info == null)
					{
						return;
					}
					RankHandler.SetGuildMemberCountNew(info.guild_entercnt);
					RankHandler.RefreshBattleNumInfo(info);
				}
			}
		}

		public bool IsRandomGuildBossGuildRankType(RankeType type)
		{
			if (type == RankeType.RandomGuildBossGuildRank1 || type == RankeType.RandomGuildBossGuildRank2)
			{
				return true;
			}
			return false;
		}

		public bool IsRandomGuildBossRoleRankType(RankeType type)
		{
			if (type == RankeType.RandomGuildBossRoleRank1 || type == RankeType.RandomGuildBossRoleRank2)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Any error code leaves both lists untouched. On success, the rank type decides which list
		/// is rebuilt. The damage rank panel is refreshed whenever it is visible, even for a type
		/// that filled neither list.
		/// </summary>
		public void OnGetRankInfo(ClientQueryRankListArg oArg, ClientQueryRankListRes oRes)
		{
			if (oRes.ErrorCode != (int)ErrorCode.ERR_SUCCESS)
			{
				return;
			}
			if (IsRandomGuildBossGuildRankType((RankeType)oRes.RankType))
			{
				XRankDocument.ProcessRankListData(oRes.RankList, this.m_GuildBossRankList);
				XRankDocument.ProcessSelfRankData(oRes, this.m_GuildBossRankList);

			}
			else if (IsRandomGuildBossRoleRankType((RankeType)oRes.RankType))
			{
				XRankDocument.ProcessRankListData(oRes.RankList, this.m_GuildBossSoleRankList);
				XRankDocument.ProcessSelfRankData(oRes, this.m_GuildBossSoleRankList);
			}		
			if (this.RankHandler != null && this.RankHandler.PanelObject != null && this.RankHandler.IsVisible())
			{
				this.RankHandler.RefreshPage();
			}

		}
		/// <summary>
		/// TimeStamp is always sent as 1.
		/// </summary>
		public void ReqRankData(RankeType type, bool inFight)
		{
			RpcC2M_ClientQueryRankListNtf rpc = new RpcC2M_ClientQueryRankListNtf();
			rpc.oArg.RankType = (uint)type;
			rpc.oArg.TimeStamp = 1;
			rpc.oArg.sendPunishData = (uint)(inFight? 1:0); //副本结束后的排名信息中要包含惩罚数据
			XSingleton<XClientNetwork>.singleton.Send(rpc);	
		}
		/// <summary>
		/// Returns null for any rank type other than the two guild and two role random guild boss
		/// types.
		/// </summary>
		public XBaseRankList GetRankList(RankeType type)
		{
			if (IsRandomGuildBossGuildRankType(type))
			{
				return m_GuildBossRankList;
			}
			else if (IsRandomGuildBossRoleRankType(type))
			{
				return m_GuildBossSoleRankList;
			}
			return null;
		}
		/// <summary>
		/// Asks to join the guild boss in the scene the player is currently in.
		/// </summary>
		public void ApplyGuildJoin()
        {
			RpcC2M_RandomGuildBossReq req = new RpcC2M_RandomGuildBossReq();
			req.oArg.sceneID = XSingleton<XScene>.singleton.SceneID;
			req.oArg.request = (uint)RandomGuildBossReqType.RandomGuildBoss_RequestJoin;
			XSingleton<XClientNetwork>.singleton.Send(req);
        }
		public void ReqGuildBossLeftTime()
        {
			RpcC2M_RandomGuildBossReq req = new RpcC2M_RandomGuildBossReq();
			req.oArg.sceneID = XSingleton<XScene>.singleton.SceneID;
			req.oArg.request = (uint)RandomGuildBossReqType.RandomGuildBoss_GetLeftTime;
			XSingleton<XClientNetwork>.singleton.Send(req);
        }

		/// <summary>
		/// A countdown of 0 and a BattleMain that is not loaded are both ignored.
		/// </summary>
		public void SetGuildBossLeftTime(uint lefttime)
        {
			if(DlgBase<BattleMain, BattleMainBehaviour>.singleton.IsLoaded() && lefttime > 0)
            {
				DlgBase<BattleMain, BattleMainBehaviour>.singleton.SetLeftTime(lefttime);
			}
        }

		/// <summary>
		/// Same flatten-and-dedupe as GetRareShowReward, but over the guild boss rank reward table.
		/// </summary>
		public List<int> GetGuildShowReward()
		{
			List<int> list = new List<int>();
			for (int i = 0; i < m_RandGuildBossRankReward.Table.Length; i++)
			{
				for (int j = 0; j < m_RandGuildBossRankReward.Table[i].ShowReward.Length; j++)
				{
					int item = (int)m_RandGuildBossRankReward.Table[i].ShowReward[j];
					if (!list.Contains(item))
					{
						list.Add(item);
					}
				}
			}
			return list;


		}

		/// <summary>
		/// Only forwards to the auction house document with the guild boss auction type; nothing is
		/// returned here.
		/// </summary>
		public void GetGuildRewardByRank()
        {
			XDocuments.GetSpecificDocument<AuctionHouseDocument>(AuctionHouseDocument.uuID).GetGuildAuctReward(AuctionActType.GuildBoss);
        }

		public void ReqInviteList()
		{
			RpcC2M_TeamInviteListReqNew rpc = new RpcC2M_TeamInviteListReqNew();
			rpc.oArg.expid = (int)XSingleton<XScene>.singleton.SceneID;
			XSingleton<XClientNetwork>.singleton.Send(rpc);	
		}

		public void ReqSelfTeamInfo()
        {
			RpcC2M_RandomBossRequest req = new RpcC2M_RandomBossRequest();
			req.oArg.request = RandomBossReqType.RandomBoss_TeamFetchSelfTeam;
			req.oArg.sceneid = XSingleton<XScene>.singleton.SceneID;
			XSingleton<XClientNetwork>.singleton.Send(req);
        }

		/// <summary>
		/// A null reply is ignored. Otherwise only a visible team panel is refreshed; nothing is
		/// cached.
		/// </summary>
		public void SelfTeamInfoReq(RandombossTeamInfo info)
        {
			if(info == null)
            {
				return;
            }
			if(RandBossTeamHandler != null && RandBossTeamHandler.IsVisible())
            {
				RandBossTeamHandler.RefreshSelfTeam(info);
            }
        }

		public void ReqTeamListInBattle()
        {
			RpcC2M_RandomBossRequest req = new RpcC2M_RandomBossRequest();
			req.oArg.request = RandomBossReqType.RandomBoss_TeamFetchTeamList;
			req.oArg.sceneid = XSingleton<XScene>.singleton.SceneID;
			XSingleton<XClientNetwork>.singleton.Send(req);
		}

		/// <summary>
		/// The document keeps the passed list itself as TeamInBattleInfo, which the invite view
		/// reads on refresh.
		/// </summary>
		public void TeamListInBattleReq(List<RandombossTeamInfo> info)
        {
			if(info == null)
            {
				return;
            }
			TeamInBattleInfo.Clear();
			TeamInBattleInfo = info;
			if(InviteView!=null && InviteView.IsVisible())
            {
				InviteView.LocalServerRefresh();
            }
		}


		public void ReqSelfTeamChangeLead(ulong roleid)
        {
			RpcC2M_RandomBossRequest req = new RpcC2M_RandomBossRequest();
			req.oArg.request = RandomBossReqType.RandomBoss_TeamChangeLeader;
			req.oArg.sceneid = XSingleton<XScene>.singleton.SceneID;
			req.oArg.newleaderid = roleid;
			XSingleton<XClientNetwork>.singleton.Send(req);
		}
		public void ReqSelfTeamKick(ulong roleid)
        {
			RpcC2M_RandomBossRequest req = new RpcC2M_RandomBossRequest();
			req.oArg.request = RandomBossReqType.RandomBoss_TeamKickTeam;
			req.oArg.sceneid = XSingleton<XScene>.singleton.SceneID;
			req.oArg.kick_roleid = roleid;
			XSingleton<XClientNetwork>.singleton.Send(req);
		}
		public void ReqSelfTeamLeave(ulong teamid)
        {
			RpcC2M_RandomBossRequest req = new RpcC2M_RandomBossRequest();
			req.oArg.request = RandomBossReqType.RandomBoss_TeamLeaveTeamReq;
			req.oArg.sceneid = XSingleton<XScene>.singleton.SceneID;
			req.oArg.apply_teamid = teamid;
			XSingleton<XClientNetwork>.singleton.Send(req);
		}

		/// <summary>
		/// The scene comes from the invitation, not the current scene. The local player is sent as
		/// the invited role, and the sender is taken from data.inviteid.
		/// </summary>
		public void ReqTeamAgree(RandombossInviteInfo data)
        {
			RpcC2M_RandomBossRequest req = new RpcC2M_RandomBossRequest();
			req.oArg.request = RandomBossReqType.RandomBoss_TeamArgeeInvite;
			req.oArg.sceneid = data.sceneid;
			req.oArg.invited_roleid = XSingleton<XAttributeMgr>.singleton.XPlayerData.RoleID;
			req.oArg.invite_roleid = data.inviteid;
			XSingleton<XClientNetwork>.singleton.Send(req);
		}

		/// <summary>
		/// Shows a tip only for changes in the current scene that concern another player. opertype
		/// 1 is join, 2 is leave and 3 is kick, each formatted with data.name. Any other value
		/// shows nothing.
		/// </summary>
		public void ReceiveSelfTeamState(RandomBossTeamChangeData data)
        {
			if (XSingleton<XScene>.singleton.SceneID != data.sceneid)
            {
				return;
            }
            if (data.roleid == XSingleton<XAttributeMgr>.singleton.XPlayerData.RoleID)
            {
				return;
            }
            switch (data.opertype)
            {
				case 1:
				{
						XSingleton<UiUtility>.singleton.ShowSystemTip(string.Format(XStringDefineProxy.GetString("RANDBOSSJOIN"),data.name), "fece00");
						break;
				}
				case 2:
				{
						XSingleton<UiUtility>.singleton.ShowSystemTip(string.Format(XStringDefineProxy.GetString("RANDBOSSLEAVE"), data.name), "fece00");
						break;
					}
				case 3:
				{
						XSingleton<UiUtility>.singleton.ShowSystemTip(string.Format(XStringDefineProxy.GetString("RANDBOSSKICK"), data.name), "fece00");
						break;
					}

            }
        }

		public void ApplyInTeam(RandombossTeamInfo info)
        {
			RpcC2M_RandomBossRequest req = new RpcC2M_RandomBossRequest();
			req.oArg.request = RandomBossReqType.RandomBoss_TeamApply;
			req.oArg.apply_teamid = info.teamid;
			req.oArg.sceneid = XSingleton<XScene>.singleton.SceneID;
			XSingleton<XClientNetwork>.singleton.Send(req);
		}

		/// <summary>
		/// Fetches pending invitations through ReqTeamOp. The reply arrives in OnInvitedListReq.
		/// </summary>
		public void ReqInvitedList()
        {
			ReqTeamOp(RandomBossReqType.RandomBoss_TeamInviteListInfo);
		}

		/// <summary>
		/// Replaces the invitation list with the server's list and sets InvitedCount to its size,
		/// which refreshes the main interface button. A null reply leaves everything unchanged.
		/// </summary>
		public void OnInvitedListReq(List<RandombossInviteInfo> list)
        {
			if(list == null)
            {
				return;
            }
			m_InvitedList.Clear();
			m_InvitedList = list;
			InvitedCount = m_InvitedList.Count;
			if(InvitedView!=null && InvitedView.IsVisible())
            {
				InvitedView.RefreshPage();
			}
        }

		private void _ClearInvitedList()
        {
			m_InvitedList.Clear();
        }

		/// <summary>
		/// Counts an invitation pushed by the server without refetching the list. The next
		/// OnInvitedListReq overwrites the count.
		/// </summary>
		public void OnInviteComing()
        {
			InvitedCount++;
        }
		public void ReqIgnoreAll()
		{
			RpcC2M_RandomBossRequest req = new RpcC2M_RandomBossRequest();
			req.oArg.request = RandomBossReqType.RandomBoss_TeamIgnoreAll;
			XSingleton<XClientNetwork>.singleton.Send(req);
		}
		public void ReqDeny()
        {
			RpcC2M_RandomBossRequest req = new RpcC2M_RandomBossRequest();
			req.oArg.request = RandomBossReqType.RandomBoss_TeamCannotbeInvited;
			XSingleton<XClientNetwork>.singleton.Send(req);
		}

		

		private int CompareRareInfo(RandomBossInfo a, RandomBossInfo b)
		{
			return -1;
		}

		public void ReqBattleInfo()
		{
			
		}
		/// <summary>
		/// The countdown is applied only while the battle handler exists and is active.
		/// </summary>
		public void OnGetBattleInfo(getguildbosstimeleftRes oRes)
		{
			if (this.BattleHandler != null && BattleHandler.active)
			{
				BattleHandler.SetLeftTime(oRes.timeleft);
			}
		}

		/// <summary>
		/// Enterable bosses come before non-enterable ones. Enterable bosses are ordered by
		/// ascending sceneid. Non-enterable ones are ordered by earlier nextrefreshtime first, then
		/// by sceneid. For example, sceneid 5 against 7, both enterable, gives -2, so scene 5 sorts
		/// first.
		/// </summary>
		private int CompareRandomInfo(RandomBossInfo a, RandomBossInfo b)
		{
			if (a.canenter && !b.canenter)
			{
				return -1;
			}
			if (!a.canenter && b.canenter)
			{
				return 1;
			}
			if (a.canenter)
			{
				return (int)(a.sceneid - b.sceneid);
			}
			else
			{
				if (a.nextrefreshtime != b.nextrefreshtime)
				{
					return (int)(a.nextrefreshtime - b.nextrefreshtime);
				}
				return (int)(a.sceneid - b.sceneid);
			}
		}
	}
}
