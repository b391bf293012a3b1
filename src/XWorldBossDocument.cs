using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The world boss: its boss and scenes (config), its opening time, its state as the server
	/// tells it, its rank lists and its rewards.
	/// </summary>
	internal class XWorldBossDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XWorldBossDocument");

		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		private static WorldBossRewardTable m_WorldBossReward = new WorldBossRewardTable();

		private XWorldBossGuildRankList m_GuildRankList = new XWorldBossGuildRankList();

		private XWorldBossDamageRankList m_DamageRankList = new XWorldBossDamageRankList();

		public RandomWorldBossHandler RandWorldBossHandler;

		public override uint ID
		{
			get { return XWorldBossDocument.uuID; }
		}

		public RankeType GuildRankType { get; set; }

		public RankeType DamageRankType { get; set; }

		public RankeType GuildSoleRankType { get; set; }

		// The last rank reply this screen asked for.
		public ClientQueryRankListRes LatestRankInfo { get; private set; }

		// The last state notice of the server.
		public WorldBossStateNtf State { get; private set; }

		public XWorldBossGuildRankList GuildRankList
		{
			get { return this.m_GuildRankList; }
		}

		public XWorldBossDamageRankList DamageRankList
		{
			get { return this.m_DamageRankList; }
		}

		public uint WorldBossID
		{
			get { return (uint)XSingleton<XGlobalConfig>.singleton.GetInt("WorldBossID"); }
		}

		// The scene of each enemy of the world boss, in the order of the boss's enemies.
		public List<int> WorldBossSceneList
		{
			get { return XSingleton<XGlobalConfig>.singleton.GetIntList("WorldBossSceneList"); }
		}

		public static void Execute(OnLoadedCallback callback = null)
		{
			AsyncLoader.AddTask("Table/WorldBossRewardTable", m_WorldBossReward, false);
			AsyncLoader.Execute(callback);
		}

		public bool IsGuildBossScene()
		{
			return XSingleton<XGlobalConfig>.singleton.GetIntList("RandGuildBossScenes").Contains((int)XSingleton<XScene>.singleton.SceneID);
		}

		public bool IsRareBossScene()
		{
			return XSingleton<XGlobalConfig>.singleton.GetIntList("RandRareBossScenes").Contains((int)XSingleton<XScene>.singleton.SceneID);
		}

		// The texture of an enemy is the Boss table's entry beside it in the world boss's row.
		public string GetRandWorldBossTexture(uint enemyID)
		{
			BossTable.RowData data = XDocuments.GetSpecificDocument<XRandomBossDocument>(XRandomBossDocument.uuID).GetBossTableData(this.WorldBossID);
			if (data == null)
			{
				return string.Empty;
			}
			int index = System.Array.IndexOf(data.EnemyID, enemyID);
			return index < 0 || index >= data.EnemyTexture.Length ? string.Empty : data.EnemyTexture[index];
		}

		// Opening and closing times as HHMM, from the config's WorldBossTime.
		public void GetWorldBossTime(ref int beginTime, ref int endTime)
		{
			List<int> time = XSingleton<XGlobalConfig>.singleton.GetIntList("WorldBossTime");
			if (time.Count < 2)
			{
				return;
			}
			beginTime = time[0];
			endTime = time[1];
		}

		public void ReqWorldBossStateBySceneId(uint bossID, uint sceneID)
		{
			PtcC2G_QueryWorldBossStateReq ptc = new PtcC2G_QueryWorldBossStateReq();
			ptc.Data.bossid = bossID;
			ptc.Data.sceneid = sceneID;
			XSingleton<XClientNetwork>.singleton.Send(ptc);
		}

		public void OnWorldBossStateNtf(WorldBossStateNtf data)
		{
			this.State = data;
		}

		public void ReqEnterWorldBossSceneNew(uint sceneID)
		{
			PtcC2G_EnterSceneReq ptc = new PtcC2G_EnterSceneReq();
			ptc.Data.sceneID = sceneID;
			XSingleton<XClientNetwork>.singleton.Send(ptc);
		}

		// The first reward row of the player's level holds what the boss drops.
		public WorldBossRewardTable.RowData GetDropReward(uint level)
		{
			List<WorldBossRewardTable.RowData> list = this.GetAwardList(level);
			return list.Count > 0 ? list[0] : null;
		}

		// The rank rewards of the player's level, one row for each rank range.
		public List<WorldBossRewardTable.RowData> GetAwardList(uint level)
		{
			List<WorldBossRewardTable.RowData> list = new List<WorldBossRewardTable.RowData>();
			for (int i = 0; i < m_WorldBossReward.Table.Length; i++)
			{
				WorldBossRewardTable.RowData row = m_WorldBossReward.Table[i];
				if (level >= row.Level[0] && level <= row.Level[1])
				{
					list.Add(row);
				}
			}
			return list;
		}

		// TimeStamp 1 asks for the latest standings, for this screen.
		public void ReqRankData(RankeType type, bool inFight)
		{
			RpcC2M_ClientQueryRankListNtf rpc = new RpcC2M_ClientQueryRankListNtf();
			rpc.oArg.RankType = (uint)type;
			rpc.oArg.TimeStamp = 1;
			rpc.oArg.sendPunishData = (uint)(inFight ? 1 : 0);
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		public void OnGetLatestRankInfo(ClientQueryRankListRes oRes)
		{
			this.LatestRankInfo = oRes;
			if (oRes.ErrorCode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.ErrorCode);
				return;
			}
			XBaseRankList rankList = null;
			if (oRes.RankType == (uint)this.GuildRankType)
			{
				rankList = this.m_GuildRankList;
			}
			else if (oRes.RankType == (uint)this.DamageRankType)
			{
				rankList = this.m_DamageRankList;
			}
			if (rankList == null)
			{
				return;
			}
			XRankDocument.ProcessRankListData(oRes.RankList, rankList);
			XRankDocument.ProcessSelfRankData(oRes, rankList);
			if (this.RandWorldBossHandler != null && this.RandWorldBossHandler.IsVisible())
			{
				this.RandWorldBossHandler.RefreshRankList();
				this.RandWorldBossHandler.SetMyRankFrame();
			}
		}

		// The time the server gave for leaving the scene, as it sent it.
		public uint LeaveSceneTime { get; private set; }

		public WorldBossGuildAddAttrArg EncourageTwoArg { get; private set; }

		public WorldBossGuildAddAttrRes EncourageTwo { get; private set; }

		public WorldBossGuildAddAttrSyncClient GuildAttrSync { get; private set; }

		public void LeaveSceneCountDown(uint time)
		{
			this.LeaveSceneTime = time;
		}

		// The handler passes failed replies on too, so they are shown here.
		public void OnGetEncourageTwo(WorldBossGuildAddAttrArg oArg, WorldBossGuildAddAttrRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
				return;
			}
			this.EncourageTwoArg = oArg;
			this.EncourageTwo = oRes;
		}

		public void ReceiveGuildAttAttrSync(WorldBossGuildAddAttrSyncClient data)
		{
			this.GuildAttrSync = data;
		}
	}
}
