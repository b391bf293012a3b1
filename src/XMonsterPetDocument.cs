/*
 * Holds the client-side state of the monster pet system and exchanges it with the server. Execute
 * queues four static tables for async load, and the lookup helpers scan those tables linearly. The
 * Send methods each build a RpcC2G_FollowerReqAll with one op. FollowerReqData takes a request
 * with its reply and updates the server base info, the selected group info and the
 * PlayerMonsterPet record held by XAttributeMgr, then refreshes open views and can rebuild the pet
 * entity. Red-point checks compare table costs with bag counts, and skill readiness comes either
 * from server cooldown data or from locally counted conditions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TALNEVEX;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// A document component found through its hashed ID; all instances share the static tables,
	/// while carry state, selection and skill counters are per instance.
	/// </summary>
	internal class XMonsterPetDocument : XDocComponent
	{
		public override uint ID
		{
			get
			{
				return XMonsterPetDocument.uuID;
			}
		}

		/// <summary>
		/// Resolves the registered component by uuID; the as cast yields null if the found
		/// component is not of this type.
		/// </summary>
		public static XMonsterPetDocument Doc
		{
			get
			{
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XMonsterPetDocument.uuID) as XMonsterPetDocument;
			}
		}

		public TALNEVEX.FollowerClientBaseInfo BaseInfo
		{
			get
			{
				return this.baseInfo;
			}
		}

		/// <summary>
		/// Shares the list that GetGroupInfosByQuality refills, so setting it replaces what the
		/// index-based carry checks read.
		/// </summary>
		public List<FollowerCombo.RowData> SelectQualityGroups
		{
			get
			{
				return this.m_selectQualityGroups;
			}
			set
			{
				this.m_selectQualityGroups = value;
			}
		}

		/// <summary>
		/// Static, so it is shared by every instance; both the master-level reply and
		/// InitMonsterGroupInfo overwrite it.
		/// </summary>
		public static uint MasterLevel { get; set; }

		public FollowerTalk _ReadfollowTalk
		{
			get
			{
				return XMonsterPetDocument._followerTalk;
			}
		}

		/// <summary>
		/// Selection state kept for the views; CurrentSelectMonsterID drives upgrade requests,
		/// failure handling and the detail view refresh.
		/// </summary>
		public int CurrentSelectQuality { get; set; }

		public uint CurrentSelectGroupID { get; set; }

		public uint CurrentSelectGroupIndex { get; set; }

		public uint CurrentSelectMonsterID { get; set; }

		/// <summary>
		/// Remaining cooldown as last reported by RefreshProcessAndCDInfo; the zero-to-nonzero
		/// change there is what starts a new MaxTime.
		/// </summary>
		public float LeftCD
		{
			get
			{
				return this.m_leftCD;
			}
			set
			{
				this.m_leftCD = value;
			}
		}

		public bool CanCastSkill
		{
			get
			{
				return this.m_canCastSkill;
			}
			set
			{
				this.m_canCastSkill = value;
			}
		}

		/// <summary>
		/// Length of the current cooldown and the fraction of it still left, both set only by
		/// RefreshProcessAndCDInfo.
		/// </summary>
		public float MaxTime { get; set; }

		public float TimerPercent { get; set; }

		/// <summary>
		/// Sums the highest star of each distinct monster id in the monster table and caches the
		/// result in _totalStar. For example, rows for monster 5 at stars 1 to 3 and monster 7 at
		/// stars 1 to 2 give 3 + 2 = 5. A sum of zero is not cached, so it is recomputed on each
		/// read. The tables must be loaded and Doc registered first.
		/// </summary>
		public static uint TotalStar
		{
			get
			{
				if (XMonsterPetDocument._totalStar != 0u)
				{
					return XMonsterPetDocument._totalStar;
				}
				// Tracks ids already summed, because the table holds one row per monster per star.
				List<uint> list = new List<uint>();
				for (int i = 0; i < XMonsterPetDocument._followerMonsterTable.Table.Length; i++)
				{
					uint id = XMonsterPetDocument._followerMonsterTable.Table[i].id;
					if (!list.Contains(id))
					{
						list.Add(id);
						XMonsterPetDocument._totalStar += XMonsterPetDocument.Doc.GetMonsterMaxLevelByMonsterID(XMonsterPetDocument._followerMonsterTable.Table[i].id);
					}
				}
				return XMonsterPetDocument._totalStar;
			}
		}
        
        /// <summary>
        /// Queues the four follower tables on the shared loader and starts it; callback runs when
        /// the loader finishes, and lookups before that see empty tables.
        /// </summary>
        public static void Execute(OnLoadedCallback callback = null)
		{
			XMonsterPetDocument.AsyncLoader.AddTask("Table/FollowerCombo", XMonsterPetDocument._followerComboTable, false);
			XMonsterPetDocument.AsyncLoader.AddTask("Table/FollowerMonster", XMonsterPetDocument._followerMonsterTable, false);
			XMonsterPetDocument.AsyncLoader.AddTask("Table/FollowerMaster", XMonsterPetDocument._followerMasterTable, false);
			XMonsterPetDocument.AsyncLoader.AddTask("Table/FollowerTalk", XMonsterPetDocument._followerTalk, false);
			XMonsterPetDocument.AsyncLoader.Execute(callback);
		}

		public static void OnTableLoaded()
		{
		}

		public override void OnAttachToHost(XObject host)
		{
			base.OnAttachToHost(host);
		}

		protected override void EventSubscribe()
		{
			base.EventSubscribe();
		}

		public override void OnDetachFromHost()
		{
			base.OnDetachFromHost();
		}

		/// <summary>
		/// Marks the last upgrade request as answered after a reconnect, so a request lost in the
		/// drop does not block the flag.
		/// </summary>
		protected override void OnReconnected(XReconnectedEventArgs arg)
		{
			this.MesIsBack = true;
		}

		public override void OnEnterSceneFinally()
		{
			base.OnEnterSceneFinally();
		}
        /// <summary>
        /// Cleared by SendCostItem when an upgrade request goes out; initialised true and set true
        /// again by OnReconnected.
        /// </summary>
        public bool MesIsBack = true;

		/// <summary>
		/// Returns the first combo row with this id, or null when none matches.
		/// </summary>
		public FollowerCombo.RowData GetGroup(uint groupID)
		{
			for (int i = 0; i < XMonsterPetDocument._followerComboTable.Table.Length; i++)
			{
				FollowerCombo.RowData rowData = XMonsterPetDocument._followerComboTable.Table[i];
				if (rowData.id == groupID)
				{
					return rowData;
				}
			}
			return null;
		}

		/// <summary>
		/// Refills the shared m_selectQualityGroups with combo rows whose quality string parses to
		/// the given value; passing 6 takes every row. int.Parse throws FormatException on a
		/// non-numeric quality, and earlier results held by callers change because the same list is
		/// returned.
		/// </summary>
		public List<FollowerCombo.RowData> GetGroupInfosByQuality(int quality)
		{
			this.m_selectQualityGroups.Clear();
			for (int i = 0; i < XMonsterPetDocument._followerComboTable.Table.Length; i++)
			{
				if (int.Parse(XMonsterPetDocument._followerComboTable.Table[i].quality) == quality || quality == 6)
				{
					this.m_selectQualityGroups.Add(XMonsterPetDocument._followerComboTable.Table[i]);
				}
			}
			return this.m_selectQualityGroups;
		}

		/// <summary>
		/// Returns the first combo row whose monster array holds this id, or null; a monster listed
		/// in two combos resolves to the earlier row.
		/// </summary>
		public FollowerCombo.RowData GetMonsterGroupDataByMonsterID(uint monsterID)
		{
			for (int i = 0; i < XMonsterPetDocument._followerComboTable.Table.Length; i++)
			{
				FollowerCombo.RowData rowData = XMonsterPetDocument._followerComboTable.Table[i];
				for (int j = 0; j < rowData.monster.Length; j++)
				{
					if (rowData.monster[j] == monsterID)
					{
						return rowData;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the first monster row that matches both id and star, or null; callers ask for
		/// star + 1 to get the next upgrade's cost, so null means no further star.
		/// </summary>
		public FollowerMonster.RowData GetMonsterDataByStar(uint monsterID, uint star)
		{
			for (int i = 0; i < XMonsterPetDocument._followerMonsterTable.Table.Length; i++)
			{
				FollowerMonster.RowData rowData = XMonsterPetDocument._followerMonsterTable.Table[i];
				if (rowData.id == monsterID && rowData.starlevel == star)
				{
					return rowData;
				}
			}
			return null;
		}

		/// <summary>
		/// Highest starlevel among rows for this monster, or 0 when the table has none.
		/// </summary>
		public uint GetMonsterMaxLevelByMonsterID(uint monsterID)
		{
			uint num = 0u;
			for (int i = 0; i < XMonsterPetDocument._followerMonsterTable.Table.Length; i++)
			{
				FollowerMonster.RowData rowData = XMonsterPetDocument._followerMonsterTable.Table[i];
				if (monsterID == rowData.id && rowData.starlevel > num)
				{
					num = rowData.starlevel;
				}
			}
			return num;
		}

		/// <summary>
		/// Reads the star from the parallel lists all_combo_id and all_combo_star in the server
		/// base info; if the id appears more than once, the last match wins, and 0 is returned when
		/// no info exists.
		/// </summary>
		public uint GetGroupStar(uint groupID)
		{
			uint result = 0u;
			if (this.baseInfo != null && this.baseInfo.all_combo_id != null)
			{
				for (int i = 0; i < this.baseInfo.all_combo_id.Count; i++)
				{
					if (this.baseInfo.all_combo_id[i] == groupID)
					{
						result = this.baseInfo.all_combo_star[i];
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Over monster rows belonging to this combo, takes the largest per-monster max star. For
		/// example, members with max stars 3 and 5 give 5. Each row calls
		/// GetMonsterMaxLevelByMonsterID, which rescans the whole table.
		/// </summary>
		public uint GetGroupMaxStarLevel(uint groupID)
		{
			uint num = 0u;
			for (int i = 0; i < XMonsterPetDocument._followerMonsterTable.Table.Length; i++)
			{
				if (XMonsterPetDocument._followerMonsterTable.Table[i].comboid == groupID)
				{
					uint monsterMaxLevelByMonsterID = XMonsterPetDocument.Doc.GetMonsterMaxLevelByMonsterID(XMonsterPetDocument._followerMonsterTable.Table[i].id);
					if (num < monsterMaxLevelByMonsterID)
					{
						num = monsterMaxLevelByMonsterID;
					}
				}
			}
			return num;
		}

		/// <summary>
		/// Resolves the carried combo skill id to its table row; null when there is no pet record
		/// or no row has that id.
		/// </summary>
		public FollowerCombo.RowData GetCarriedSkillGroupInfo()
		{
			if (XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet != null)
			{
				return this.GetGroup(XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.carry_combo_skill);
			}
			return null;
		}

		/// <summary>
		/// Searches the selected group's monster entries by inner monster id; null when no group
		/// info has been received or nothing matches.
		/// </summary>
		public TALNEVEX.FollowerMonsterClient GetMonsterClinetInfo(uint memberID)
		{
			if (this.selectGroupInfo != null && this.selectGroupInfo.monster != null)
			{
				for (int i = 0; i < this.selectGroupInfo.monster.Count; i++)
				{
					if (memberID == this.selectGroupInfo.monster[i].monster.id)
					{
						return this.selectGroupInfo.monster[i];
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Upserts the reply entry into two lists: the selected group's client entries and the
		/// player's PlayerMonsterPet monster list. Every matching entry is replaced, and the entry
		/// is appended when none matches. Nothing is updated, not even the player list, when no
		/// group info is loaded.
		/// </summary>
		private void UpdateMonsterClientData(TALNEVEX.FollowerMonsterClient mster)
		{
			if (this.selectGroupInfo == null || this.selectGroupInfo.monster == null)
			{
				return;
			}
			bool flag = false;
			for (int i = 0; i < this.selectGroupInfo.monster.Count; i++)
			{
				if (this.selectGroupInfo.monster[i].monster.id == mster.monster.id)
				{
					this.selectGroupInfo.monster[i] = mster;
					flag = true;
				}
			}
			if (!flag)
			{
				this.selectGroupInfo.monster.Add(mster);
			}
			if (XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet == null || XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.monster == null)
			{
				return;
			}
			List<FollowerMonsterPB> monster = XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.monster;
			bool flag2 = false;
			for (int j = 0; j < monster.Count; j++)
			{
				if (monster[j].id == mster.monster.id)
				{
					monster[j] = mster.monster;
					flag2 = true;
				}
			}
			if (!flag2)
			{
				monster.Add(mster.monster);
			}
		}
		
		/// <summary>
		/// On a failed upgrade, opens the item-access panel for the first cost item the player
		/// lacks. The cost is read from the next star's row, so star 0 (not owned yet) uses star 1.
		/// </summary>
		public void FollowerReqFailed(FollowerReqArg oArg, FollowerReqRes oRes)
		{
			if (oArg.op == FollowerReqType.FOLLOWER_RT_COST_ITEM)
			{
				TALNEVEX.FollowerMonsterClient monsterClinetInfo = XMonsterPetDocument.Doc.GetMonsterClinetInfo(this.CurrentSelectMonsterID);
				uint num = 0u;
				if (monsterClinetInfo != null && monsterClinetInfo.monster != null)
				{
					num = monsterClinetInfo.monster.star;
				}
				FollowerMonster.RowData monsterDataByStar = this.GetMonsterDataByStar(this.CurrentSelectMonsterID, num + 1u);
				if (monsterDataByStar == null)
				{
					return;
				}
				for (int i = 0; i < monsterDataByStar.itemcost.Count; i++)
				{
					// Each itemcost row holds the item id in column 0 and the required count in
					// column 1.
					ulong itemCount = XBagDocument.BagDoc.GetItemCount((int)monsterDataByStar.itemcost[i, 0]);
					if (monsterDataByStar.itemcost[i, 1] > itemCount)
					{
						XSingleton<UiUtility>.singleton.ShowItemAccess((int)monsterDataByStar.itemcost[i, 0], null, false);
						return;
					}
				}
			}
		}
		
		/// <summary>
		/// Copies the carried monster's owned star into carry_monster_star and the star of its
		/// combo into carry_combo_star; stops at the first owned entry whose id equals
		/// carry_monster, and changes nothing if that monster is not in the list.
		/// </summary>
		private void UpdateCarriedMonsterPetStarInfo()
		{
			if (XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet != null)
			{
				List<FollowerMonsterPB> monster = XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.monster;
				if (monster != null)
				{
					for (int i = 0; i < monster.Count; i++)
					{
						if (monster[i].id == XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.carry_monster)
						{
							XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.carry_monster_star = monster[i].star;
							FollowerCombo.RowData monsterGroupDataByMonsterID = this.GetMonsterGroupDataByMonsterID(monster[i].id);
							XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.carry_combo_star = this.GetGroupStar(monsterGroupDataByMonsterID.id);
							return;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Applies a successful reply for the given op to local state, then refreshes any visible
		/// view; ops not listed here are ignored.
		/// </summary>
		public void FollowerReqData(FollowerReqArg oArg, FollowerReqRes oRes)
		{
			switch (oArg.op)
			{
			case FollowerReqType.FOLLOWER_RT_BASEINFO:
				this.InitMonsterGroupInfo(oRes);
				break;
			case FollowerReqType.FOLLOWER_RT_COST_ITEM:
			{
				// Snapshot of the carried monster and its star taken before the reply is merged,
				// so the later comparison can tell whether the carried pet gained a star.
				uint num = 0u;
				uint num2 = 0u;
				if (XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet != null)
				{
					num = XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.carry_monster;
					num2 = XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.carry_monster_star;
				}
				if (oRes.baseinfo != null)
				{
					this.baseInfo = oRes.baseinfo;
				}
				if (oRes.monsterclient != null)
				{
					this.UpdateMonsterClientData(oRes.monsterclient);
				}
				// Must run after UpdateMonsterClientData, because it reads the star from the
				// player list that call has just updated.
				this.UpdateCarriedMonsterPetStarInfo();
				if (MonsterPetView.singleton.IsVisible())
				{
					MonsterPetView.singleton.Refresh();
				}
				if (this.MonsterpetDetailView.IsVisible())
				{
					this.MonsterpetDetailView.PlayFx();
					this.MonsterpetDetailView.RefreshMonsterInfo(this.CurrentSelectMonsterID);
				}
				if (XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet != null)
				{
					uint carry_monster_star = XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.carry_monster_star;
					// The pet entity is rebuilt only when a monster is carried, the entity exists
					// and its star rose. For example, carried star 2 before and 3 after triggers a
					// rebuild, while upgrading a different monster leaves the entity alone.
					if (XSingleton<XEntityMgr>.singleton.Player != null && XSingleton<XEntityMgr>.singleton.Player.MonsterPet != null && carry_monster_star > num2 && num != 0u)
					{
						XSingleton<XEntityMgr>.singleton.DestroyEntity(XSingleton<XEntityMgr>.singleton.Player.MonsterPet);
						XSingleton<XEntityMgr>.singleton.CreateClientMonsterForPlayer();
					}
				}
				break;
			}
			case FollowerReqType.FOLLOWER_RT_CARRY_MONSTER:
				// The old pet entity is destroyed first, so that changing or clearing the carried
				// monster never leaves two entities.
				if (XSingleton<XEntityMgr>.singleton.Player != null && XSingleton<XEntityMgr>.singleton.Player.MonsterPet != null)
				{
					XSingleton<XEntityMgr>.singleton.DestroyEntity(XSingleton<XEntityMgr>.singleton.Player.MonsterPet);
				}
				if (XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet != null)
				{
					// Set before the search so carry_monster holds the new id even when the
					// monster is not in the owned list; the star is copied only when it is found.
					XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.carry_monster = oArg.carry_monster_id;
					List<FollowerMonsterPB> monster = XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.monster;
					if (monster != null)
					{
						for (int i = 0; i < monster.Count; i++)
						{
							if (monster[i].id == oArg.carry_monster_id)
							{
								XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.carry_monster = monster[i].id;
								XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.carry_monster_star = monster[i].star;
								break;
							}
						}
					}
				}
				if (this.baseInfo != null)
				{
					this.baseInfo.carry_monster = oArg.carry_monster_id;
				}
				if (MonsterPetView.singleton.IsVisible())
				{
					MonsterPetView.singleton.Refresh();
					MonsterPetView.singleton.ShowMemberMonsterDetailView(XMonsterPetDocument.Doc.CurrentSelectMonsterID);
				}
				// An id of 0 means nothing is carried, so no new entity is created.
				if (oArg.carry_monster_id != 0u)
				{
					XSingleton<XEntityMgr>.singleton.CreateClientMonsterForPlayer();
				}
				break;
			case FollowerReqType.FOLLOWER_RT_MASTER_LEVEL:
				XMonsterPetDocument.MasterLevel = oRes.master_level;
				break;
			case FollowerReqType.FOLLOWER_RT_CARRY_SKILL:
				if (this.baseInfo != null)
				{
					this.baseInfo.carry_combo_skill = oArg.carry_skill_combo_id;
				}
				if (XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet != null)
				{
					XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.carry_combo_skill = oArg.carry_skill_combo_id;
					// Computed after carry_combo_skill is set, so the star belongs to the newly
					// carried combo; 0 when the server info lacks that combo.
					XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.carry_combo_star = this.GetGroupStar(XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.carry_combo_skill);
				}
				if (MonsterPetView.singleton.IsVisible())
				{
					MonsterPetView.singleton.Refresh();
				}
				break;
			case FollowerReqType.FOLLOWER_RT_GET_MASTER_REWARD:
				if (this.baseInfo != null && this.baseInfo.master_item_give_level != null)
				{
					// Records the claimed master level locally, so CheckRewardRedPoint stops
					// offering it without a fresh base info request.
					this.baseInfo.master_item_give_level.Add(oArg.master_level);
					if (MonsterPetView.singleton.IsVisible())
					{
						MonsterPetView.singleton.Refresh();
						MonsterPetView.singleton.RefreshRewardView();
					}
				}
				break;
			}
		}
        /// <summary>
        /// Applies a base info reply. The master level is always overwritten, while base info and
        /// group info are replaced only when the reply contains them, so a partial reply keeps the
        /// older data. The carried ids are copied into the player pet record and the red point is
        /// recomputed before the view refresh.
        /// </summary>
        public void InitMonsterGroupInfo(TALNEVEX.FollowerReqRes res)
		{
			XMonsterPetDocument.MasterLevel = res.master_level;
			if (res.baseinfo != null)
			{
				this.baseInfo = res.baseinfo;
				if (XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet != null)
				{
					XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.carry_monster = this.baseInfo.carry_monster;
					XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.carry_combo_skill = this.baseInfo.carry_combo_skill;
				}
			}
			if (res.comboclient != null)
			{
				this.selectGroupInfo = res.comboclient;
			}
			this.CheckRewardRedPoint();
			if (MonsterPetView.singleton.IsVisible())
			{
				MonsterPetView.singleton.Refresh();
			}
		}
        
        /// <summary>
        /// A master reward is claimable when its level is not yet in master_item_give_level and its
        /// needstar is at most allstarcount. The first claimable row turns the red point on and
        /// stops the scan. If none is found, CheckRedPointMainInterface sets the state from
        /// upgradable pets instead. The return value reports only reward availability, and is false
        /// when no base info exists.
        /// </summary>
        public bool CheckRewardRedPoint()
		{
			if (this.baseInfo != null)
			{
				List<uint> master_item_give_level = this.baseInfo.master_item_give_level;
				uint allstarcount = this.baseInfo.allstarcount;
				FollowerMaster.RowData[] masterTable = this.GetMasterTable();
				bool flag = false;
				for (int i = 0; i < masterTable.Length; i++)
				{
					flag = (!master_item_give_level.Contains(masterTable[i].level) && masterTable[i].needstar <= allstarcount);
					if (flag)
					{
						XSingleton<XGameSysMgr>.singleton.SetSysRedPointState(XSysDefine.XSys_MonsterPet, flag);
						XSingleton<XGameSysMgr>.singleton.RecalculateRedPointState(XSysDefine.XSys_MonsterPet, true);
						break;
					}
				}
				if (!flag)
				{
					this.CheckRedPointMainInterface();
				}
				return flag;
			}
			return false;
		}

		/// <summary>
		/// Sets the red point on if any combo has a member whose next star is affordable, and sets
		/// it off otherwise, so a stale on state is cleared.
		/// </summary>
		public void CheckRedPointMainInterface()
		{
			bool flag = false;
			foreach (FollowerCombo.RowData group in XMonsterPetDocument._followerComboTable.Table)
			{
				if (this.CheckRedPointGroup(group))
				{
					flag = true;
					break;
				}
			}
			XSingleton<XGameSysMgr>.singleton.SetSysRedPointState(XSysDefine.XSys_MonsterPet, flag);
			XSingleton<XGameSysMgr>.singleton.RecalculateRedPointState(XSysDefine.XSys_MonsterPet, true);
		}

		public bool CheckRedPointGroup(FollowerCombo.RowData group)
		{
			bool result = false;
			for (int i = 0; i < group.monster.Length; i++)
			{
				uint id = group.monster[i];
				if (this.CheckPetCanUpdateById(id))
				{
					result = true;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// True only when the bag holds at least the required count of every cost row; an empty
		/// cost list yields true. The comparison widens both sides to long.
		/// </summary>
		private bool CalculItemCostAvailabe(SeqListRef<uint> itemcost)
		{
			bool result = true;
			for (int i = 0; i < itemcost.Count; i++)
			{
				if ((long)XBagDocument.BagDoc.GetItemCount((int)itemcost[i, 0]) < (long)((ulong)itemcost[i, 1]))
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Checks the cost stored on the given row itself, not the next star's row; a null row
		/// yields false.
		/// </summary>
		public bool CheckPetUpdateRedPoint(FollowerMonster.RowData monster)
		{
			return monster != null && this.CalculItemCostAvailabe(monster.itemcost);
		}

		/// <summary>
		/// Looks up the row for the player's star + 1 and checks its cost. For example, owned star
		/// 3 checks the star 4 row, and an unowned monster (star 0) checks star 1. At max star no
		/// row exists, so the result is false.
		/// </summary>
		public bool CheckPetCanUpdateById(uint id)
		{
			uint monsterPetStarForPlayer = this.GetMonsterPetStarForPlayer(id);
			FollowerMonster.RowData monsterDataByStar = this.GetMonsterDataByStar(id, monsterPetStarForPlayer + 1u);
			return monsterDataByStar != null && this.CalculItemCostAvailabe(monsterDataByStar.itemcost);
		}

		/// <summary>
		/// Star of an owned monster from the player pet record, or 0 when the monster is not owned
		/// or there is no record.
		/// </summary>
		public uint GetMonsterPetStarForPlayer(uint id)
		{
			if (XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet != null)
			{
				List<FollowerMonsterPB> monster = XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.monster;
				if (monster != null)
				{
					for (int i = 0; i < monster.Count; i++)
					{
						if (monster[i].id == id)
						{
							return monster[i].star;
						}
					}
				}
			}
			return 0u;
		}

		public bool IsSkillCarried()
		{
			// Compares the carried combo skill with the selected group; false without base info.
			return this.baseInfo != null && this.baseInfo.carry_combo_skill == this.CurrentSelectGroupID;
		}

		/// <summary>
		/// Index refers to the list built by the last GetGroupInfosByQuality call; an index past
		/// its end returns false, as do missing base info and a group with no carried member.
		/// </summary>
		public bool IsMonsterCarriedInGroupByIconIndex(int GroupIconIndex)
		{
			if (this.m_selectQualityGroups == null || GroupIconIndex >= this.m_selectQualityGroups.Count || this.baseInfo == null)
			{
				return false;
			}
			for (int i = 0; i < this.m_selectQualityGroups[GroupIconIndex].monster.Length; i++)
			{
				if (this.baseInfo.carry_monster == this.m_selectQualityGroups[GroupIconIndex].monster[i])
				{
					return true;
				}
			}
			return false;
		}

		public bool IsMonsterCarriedInGroupByGroupID(int GroupIconID)
		{
			if (this.baseInfo == null)
			{
				return false;
			}
			for (int i = 0; i < XMonsterPetDocument._followerComboTable.Table.Length; i++)
			{
				FollowerCombo.RowData rowData = XMonsterPetDocument._followerComboTable.Table[i];
				// Both sides are widened to long, so a negative argument stays negative and
				// matches no row.
				if ((long)rowData.id == (long)((ulong)GroupIconID))
				{
					for (int j = 0; j < rowData.monster.Length; j++)
					{
						if (this.baseInfo.carry_monster == rowData.monster[j])
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Same indexing rule as IsMonsterCarriedInGroupByIconIndex, but compares the carried combo
		/// skill with the group id.
		/// </summary>
		public bool IsSkillBeCarriedInGroupByIndex(int iconIndex)
		{
			if (this.m_selectQualityGroups != null && (iconIndex < this.m_selectQualityGroups.Count && this.baseInfo != null))
			{
				if (this.baseInfo.carry_combo_skill == this.m_selectQualityGroups[iconIndex].id)
				{
					return true;
				}
			}
			return false;
		}

		public bool IsMonsterBeCarried(uint monsterID)
		{
			return this.baseInfo != null && this.baseInfo.carry_monster == monsterID;
		}

		public FollowerMaster.RowData[] GetMasterTable()
		{
			return XMonsterPetDocument._followerMasterTable.Table;
		}
		/// <summary>
		/// Used only in scenes of type SyncModeWithSkill; a null data object changes nothing.
		/// MaxTime is taken when LeftCD moves from 0 to a nonzero value, at the start of a
		/// cooldown. For example, a first report of 10 then a report of 4 give MaxTime 10 and
		/// TimerPercent 0.4.
		/// </summary>
		public void RefreshProcessAndCDInfo(TALNEVEX.FollowerSkillPara data)
		{
			if (XSingleton<XScene>.singleton.SceneMonsterPetType != SceneMonsterPetType.SyncModeWithSkill)
			{
				return;
			}
			if (data != null)
			{
				if (this.LeftCD == 0f && data.leftcd != 0f)
				{
					this.MaxTime = data.leftcd;
				}
				this.LeftCD = data.leftcd;
				if (this.MaxTime != 0f)
				{
					this.TimerPercent = data.leftcd / this.MaxTime;
				}
				// Castable only when wiatpercent is a multiple of 100 that is at least 100 (so 100
				// or 200, but not 0 or 150) and no cooldown is left.
				this.CanCastSkill = (data.wiatpercent % 100u == 0u && data.wiatpercent >= 100u && this.LeftCD == 0f);
			}
		}

		public void SendCastMonsterPetSkill()
		{
			RpcC2G_FollowerReqAll rpcC2G_FollowerReqAll = new RpcC2G_FollowerReqAll();
			rpcC2G_FollowerReqAll.oArg.op = FollowerReqType.FOLLOWER_RT_USE_SKILL;
			XSingleton<XClientNetwork>.singleton.Send(rpcC2G_FollowerReqAll);
		}

		public bool SkillCooledDown
		{
			get
			{
				return this.isSkillCooledDown;
			}
			set
			{
				this.isSkillCooledDown = value;
			}
		}

		public void ClearClientModeSkillCondition()
		{
			this.CanCastSkill = false;
			this.m_skillCastConditionDict.Clear();
		}

		/// <summary>
		/// A pet counts as carried only when both a monster and a combo skill are set.
		/// </summary>
		public bool IsCarriedMonsterPet()
		{
			return XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet != null && XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.carry_monster != 0u && XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.carry_combo_skill != 0u;
		}

		/// <summary>
		/// IsSyncMode and IsNotSyncMode differ only in the game's SyncMode; both are false outside
		/// a carried pet or inside a PVP scene.
		/// </summary>
		public bool IsSyncMode()
		{
			return this.IsCarriedMonsterPet() && XSingleton<XGame>.singleton.SyncMode && !XSingleton<XScene>.singleton.IsPVPScene;
		}

		public bool IsNotSyncMode()
		{
			return this.IsCarriedMonsterPet() && !XSingleton<XGame>.singleton.SyncMode && !XSingleton<XScene>.singleton.IsPVPScene;
		}

		/// <summary>
		/// Updates local counters for client-mode skill casting. It does nothing unless
		/// IsNotSyncMode holds, the scene type is ClientModeWithSkill and the carried combo has a
		/// table row. Condition rows hold the combo star in column 0, the condition type in column
		/// 1 and the threshold in column 2. Only rows for the carried combo star count.
		/// </summary>
		public void UpdateSkillCastCondition(SkillCondition cd, uint combo = 0u)
		{
			if (!this.IsNotSyncMode() || XSingleton<XScene>.singleton.SceneMonsterPetType != SceneMonsterPetType.ClientModeWithSkill)
			{
				return;
			}
			FollowerCombo.RowData group = this.GetGroup(XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.carry_combo_skill);
			if (group == null)
			{
				return;
			}
			if (this.SkillCooledDown)
			{
				// Adds an entry at 0 before any read or increment, so the indexer updates below
				// never meet a missing key.
				if (!this.m_skillCastConditionDict.ContainsKey(cd))
				{
					this.m_skillCastConditionDict.Add(cd, 0);
				}
				// A condcombo of 1 selects the mode where every condition must hold; any other
				// value lets one met condition enable the cast.
				bool flag = group.condcombo == 1;
				uint carry_combo_star = XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.carry_combo_star;
				// Share of HP lost, in percent; for example 70% HP left gives d = 30.
				double d = 100.0 - XSingleton<XEntityMgr>.singleton.Player.PlayerAttributes.HPPercent * 100.0;
				for (int i = 0; i < group.condition.Count; i++)
				{
					if (group.condition[i, 0] == carry_combo_star)
					{
						if ((SkillCondition)group.condition[i, 1] == cd)
						{
							if (cd == SkillCondition.HPPercent)
							{
								// HP thresholds are stored as remaining HP, so they are turned
								// into HP lost. For example, a threshold of 40 gives num = 60, so
								// the cast becomes ready once d reaches 60, which is at 40% HP or
								// below.
								uint num = 100u - group.condition[i, 2];
								this.m_skillCastConditionDict[cd] = (int)d;
								if (d >= num)
								{
									if (!flag)
									{
										this.CanCastSkill = true;
									}
								}
								else
								{
									// HP is back above the threshold, so the cast is withdrawn and
									// then granted again only if another condition's counter
									// already meets its threshold.
									this.CanCastSkill = false;
									for (int j = 0; j < group.condition.count; j++)
									{
										if (group.condition[j, 0] == carry_combo_star)
										{
											SkillCondition key = (SkillCondition)group.condition[j, 1];
											if (key != SkillCondition.HPPercent && this.m_skillCastConditionDict.ContainsKey(key) && (long)this.m_skillCastConditionDict[key] >= (long)((ulong)group.condition[j, 2]) && !flag)
											{
												this.CanCastSkill = true;
												break;
											}
										}
									}
								}
							}
							else if (cd == SkillCondition.ComboAtk)
							{
								// The combo count is recorded only while the cast is not yet
								// ready, so the value that met the threshold is kept afterwards.
								if (!this.CanCastSkill)
								{
									this.m_skillCastConditionDict[cd] = (int)combo;
								}
							}
							else
							{
								// Every other condition type counts events: each call with that
								// type adds 1.
								this.m_skillCastConditionDict[cd] += 1;
							}
							if (cd != SkillCondition.HPPercent && (long)this.m_skillCastConditionDict[cd] >= (long)((ulong)group.condition[i, 2]) && !flag)
							{
								this.CanCastSkill = true;
							}
						}
						// In one-condition mode the scan stops once the cast is ready; the
						// all-conditions mode always scans every row.
						if (!flag && this.CanCastSkill)
						{
							break;
						}
					}
				}
				// The all-conditions mode checks every row of the carried family star; a condition
				// type not seen yet counts as unmet.
				if (flag)
				{
					bool flag2 = false;
					this.CanCastSkill = true;
					for (int k = 0; k < group.condition.Count; k++)
					{
						if (group.condition[k, 0] == carry_combo_star)
						{
							SkillCondition key2 = (SkillCondition)group.condition[k, 1];
							uint num2 = (key2 == SkillCondition.HPPercent) ? (100u - group.condition[k, 2]) : group.condition[k, 2];
							flag2 = true;
							if (!this.m_skillCastConditionDict.ContainsKey(key2) || (long)this.m_skillCastConditionDict[key2] < (long)((ulong)num2))
							{
								this.CanCastSkill = false;
							}
						}
					}
					// flag2 makes the result false when the carried star has no condition rows.
					this.CanCastSkill = this.CanCastSkill && flag2;
					return;
				}
			}
			else
			{
				// While the skill is not cooled down, readiness is cleared and all counters
				// restart from zero.
				this.CanCastSkill = false;
				this.m_skillCastConditionDict.Clear();
			}
		}
		
		public void SendEquipMonsterSkill()
		{
			RpcC2G_FollowerReqAll rpcC2G_FollowerReqAll = new RpcC2G_FollowerReqAll();
			rpcC2G_FollowerReqAll.oArg.op = FollowerReqType.FOLLOWER_RT_CARRY_SKILL;
			// Toggles the selected group: if it is already the carried skill, 0 is sent to unequip
			// it, otherwise its id is sent to equip it.
			if (XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet != null && XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet.carry_combo_skill == this.CurrentSelectGroupID)
			{
				rpcC2G_FollowerReqAll.oArg.carry_skill_combo_id = 0u;
			}
			else
			{
				rpcC2G_FollowerReqAll.oArg.carry_skill_combo_id = this.CurrentSelectGroupID;
			}
			XSingleton<XClientNetwork>.singleton.Send(rpcC2G_FollowerReqAll);
		}

		public void SendCarryMonster(uint monsterID)
		{
			RpcC2G_FollowerReqAll rpcC2G_FollowerReqAll = new RpcC2G_FollowerReqAll();
			rpcC2G_FollowerReqAll.oArg.op = FollowerReqType.FOLLOWER_RT_CARRY_MONSTER;
			rpcC2G_FollowerReqAll.oArg.carry_monster_id = monsterID;
			XSingleton<XClientNetwork>.singleton.Send(rpcC2G_FollowerReqAll);
		}

		public void SendGetMonsterFamily()
		{
			RpcC2G_FollowerReqAll rpcC2G_FollowerReqAll = new RpcC2G_FollowerReqAll();
			rpcC2G_FollowerReqAll.oArg.op = FollowerReqType.FOLLOWER_RT_COMBO;
			rpcC2G_FollowerReqAll.oArg.comboid = 1u;
			XSingleton<XClientNetwork>.singleton.Send(rpcC2G_FollowerReqAll);
		}

		/// <summary>
		/// Checks locally that a next-star row exists; at max star it shows a tip and sends
		/// nothing, so MesIsBack stays as it was. The selected monster id goes in the
		/// carry_monster_id field of the request.
		/// </summary>
		public void SendCostItem()
		{
			uint currentSelectMonsterID = this.CurrentSelectMonsterID;
			uint monsterPetStarForPlayer = this.GetMonsterPetStarForPlayer(currentSelectMonsterID);
			FollowerMonster.RowData monsterDataByStar = this.GetMonsterDataByStar(currentSelectMonsterID, monsterPetStarForPlayer + 1u);
			if (monsterDataByStar == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FOLLOWER_MONSTER_STAR_MAX, "fece00");
				return;
			}
			RpcC2G_FollowerReqAll rpcC2G_FollowerReqAll = new RpcC2G_FollowerReqAll();
			rpcC2G_FollowerReqAll.oArg.op = FollowerReqType.FOLLOWER_RT_COST_ITEM;
			rpcC2G_FollowerReqAll.oArg.carry_monster_id = XMonsterPetDocument.Doc.CurrentSelectMonsterID;
			XSingleton<XClientNetwork>.singleton.Send(rpcC2G_FollowerReqAll);
            MesIsBack = false;
		}

		public void SendGetMasterLevel()
		{
			RpcC2G_FollowerReqAll rpcC2G_FollowerReqAll = new RpcC2G_FollowerReqAll();
			rpcC2G_FollowerReqAll.oArg.op = FollowerReqType.FOLLOWER_RT_MASTER_LEVEL;
			XSingleton<XClientNetwork>.singleton.Send(rpcC2G_FollowerReqAll);
		}

		public void SendMonsterBaseInfo(uint groupID)
		{
			RpcC2G_FollowerReqAll rpcC2G_FollowerReqAll = new RpcC2G_FollowerReqAll();
			rpcC2G_FollowerReqAll.oArg.op = FollowerReqType.FOLLOWER_RT_BASEINFO;
			rpcC2G_FollowerReqAll.oArg.comboid = groupID;
			XSingleton<XClientNetwork>.singleton.Send(rpcC2G_FollowerReqAll);
		}

		public void SendMonsterTalk()
		{
			RpcC2G_FollowerReqAll rpcC2G_FollowerReqAll = new RpcC2G_FollowerReqAll();
			rpcC2G_FollowerReqAll.oArg.op = FollowerReqType.FOLLOWER_RT_MONSTER_TALK;
			rpcC2G_FollowerReqAll.oArg.talk_id = 1u;
			XSingleton<XClientNetwork>.singleton.Send(rpcC2G_FollowerReqAll);
		}

		public void SendGetReward(uint masterLevel)
		{
			RpcC2G_FollowerReqAll rpcC2G_FollowerReqAll = new RpcC2G_FollowerReqAll();
			rpcC2G_FollowerReqAll.oArg.op = FollowerReqType.FOLLOWER_RT_GET_MASTER_REWARD;
			rpcC2G_FollowerReqAll.oArg.master_level = masterLevel;
			XSingleton<XClientNetwork>.singleton.Send(rpcC2G_FollowerReqAll);
		}

		/// <summary>
		/// Hash of the type name, used both as the component ID and by Doc to find this component.
		/// </summary>
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XMonsterPetDocument");

		/// <summary>
		/// One loader shared by every instance; Execute adds its tasks to it.
		/// </summary>
		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		private static FollowerCombo _followerComboTable = new FollowerCombo();

		private static FollowerMonster _followerMonsterTable = new FollowerMonster();

		private static FollowerMaster _followerMasterTable = new FollowerMaster();

		private static FollowerTalk _followerTalk = new FollowerTalk();

		/// <summary>
		/// Last server base info, replaced whole by base info and upgrade replies and patched in
		/// place by carry and reward replies.
		/// </summary>
		private TALNEVEX.FollowerClientBaseInfo baseInfo;

		/// <summary>
		/// Group info with per-monster client entries, replaced by InitMonsterGroupInfo and
		/// upserted by UpdateMonsterClientData.
		/// </summary>
		private TALNEVEX.FollowerComboClient selectGroupInfo;

		private List<FollowerCombo.RowData> m_selectQualityGroups = new List<FollowerCombo.RowData>();

		private float m_leftCD;

		private bool m_canCastSkill;

		/// <summary>
		/// Per-condition progress for client-mode casting: HP lost in percent, the latest combo
		/// count, or event counts, depending on the condition type.
		/// </summary>
		private Dictionary<SkillCondition, int> m_skillCastConditionDict = new Dictionary<SkillCondition, int>();

		/// <summary>
		/// Cache for TotalStar; 0 means not yet computed.
		/// </summary>
		private static uint _totalStar;

		/// <summary>
		/// Detail view for the upgrade refresh and effect; it must be assigned before an upgrade
		/// reply arrives, since FollowerReqData calls IsVisible on it.
		/// </summary>
		public MonsterDetailView MonsterpetDetailView;

		/// <summary>
		/// Gates UpdateSkillCastCondition: while false, each call clears the counters and the cast
		/// flag.
		/// </summary>
		private bool isSkillCooledDown;
	}
}
