/*
 * Loads four mecha tables into static lookup indexes, mirrors the player's owned mechas as sent by
 * the server, and answers UI queries about levels, chip levels, attributes, skills, skins and red
 * dots. Execute queues the table loads, OnTableLoaded builds the level and skin indexes from them,
 * and OnEnterSceneFinally fills the entity cache and resets the per-scene fight state. Player
 * state arrives through the AllMechaInfoList setter and is then changed in place by
 * OnGetMechaOperationReply after each SendMechaOperation request. In battle, OnUseMecha either
 * asks the server to transform or, when not in sync mode, applies buffs and attribute changes
 * locally; OnBuffChanged and OnRemoveMecha end the transform and restore HP and MP ratios. Item,
 * level and reply events recompute the system red dot.
 */
using System;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using System.Collections.Generic;
using XUtliPoolLib;
namespace XMainClient
{
	/// <summary>
	/// 机甲系统
	/// </summary>
	internal class XMachineArmorDocument : XDocComponent
	{
		/// <summary>
		/// Component key made by hashing the type name; ID returns it and Doc looks this instance
		/// up by it, so both must use this same value.
		/// </summary>
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XMachineArmorDocument");
		public override uint ID
		{
			get
			{
				return XMachineArmorDocument.uuID;
			}
		}

		/// <summary>
		/// The `as` cast yields null when the component registered under uuID is not of this type,
		/// so callers must check the result.
		/// </summary>
		public static XMachineArmorDocument Doc
		{
			get
			{
				XGame singleton = XSingleton<XGame>.singleton;
				return singleton.Doc.GetXComponent(XMachineArmorDocument.uuID) as XMachineArmorDocument;
			}
		}

		/// <summary>
		/// Shared by every instance; Execute adds the four mecha table tasks to it and starts it.
		/// </summary>
		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		private static MechaCommon _mechaTable = new MechaCommon();
		private static MechaLevelUp _levelUpTable = new MechaLevelUp();
		private static MechaSkin _mechaSkinTable = new MechaSkin();
		private static MechaBuff _mechaBuffTable = new MechaBuff();

		/// <summary>
		/// Mecha id, then mecha level, then the level-up rows for that level in table order, one
		/// per chip (small) level. Filled by OnTableLoaded and read by GetMechaLevelUpData and
		/// GetMechaChipTotalLevel.
		/// </summary>
		private static Dictionary<uint, Dictionary<uint, List<MechaLevelUp.RowData>>> _mechaLevelDic = new Dictionary<uint, Dictionary<uint, List<MechaLevelUp.RowData>>>();
		/// <summary>
		/// Entity statistics rows keyed by the buff table's PresentID, filled once per process by
		/// OnEnterSceneFinally.
		/// </summary>
		private static Dictionary<uint, XEntityStatistics.RowData> _entityDataDic = new Dictionary<uint, XEntityStatistics.RowData>();
		/// <summary>
		/// Mecha id to all of its skin rows in table order, built once by OnTableLoaded.
		/// </summary>
		private static Dictionary<uint, List<MechaSkin.RowData>> _mechaSkinDic = new Dictionary<uint, List<MechaSkin.RowData>>();
		/// <summary>
		/// Key from GetIdWithLevel2Key, id * 10 + level, to the highest MechaSmallLevel found in
		/// the level-up table for that mecha and level.
		/// </summary>
		private static Dictionary<uint, uint> _mechaidAndLevel2MaxChipLevel = new Dictionary<uint, uint>();
		/// <summary>
		/// Mecha id to the highest MechaLevel found for it in the level-up table.
		/// </summary>
		private static Dictionary<uint, uint> _mechaid2MaxLevel = new Dictionary<uint, uint>();
		/// <summary>
		/// The owned entry whose id matched FightingMechaid when AllMechaInfoList was last
		/// assigned; setting FightingMechaid alone does not update it.
		/// </summary>
		public TALNEVEX.MechaOne FightingMecha = new TALNEVEX.MechaOne();
		/// <summary>
		/// Number of distinct mecha id and level pairs in the level-up table, recounted from zero
		/// by OnTableLoaded.
		/// </summary>
		public static int MechaCount = 0;

		/// <summary>
		/// Per-scene transform state: NotPlayedYet until the mecha is used, Fighting while its buff
		/// runs, then Finished. Scene entry and ResetMechaState set it back to NotPlayedYet.
		/// </summary>
		public XMechaFightingState MechaFightingState;
		/// <summary>
		/// Seconds left on the mecha buff, loaded from the buff's duration and counted down by
		/// PostUpdate only while Fighting.
		/// </summary>
		public float MechaBuffRestTime;
		private uint _fightingid;
		/// <summary>
		/// Current HP to max HP ratio saved by ModifyAttributes before the transform; OnRemoveMecha
		/// multiplies the new max by it to restore the same fraction.
		/// </summary>
		private double _curRoleHpPercent;
		private double _curRoleMpPercent;
		/// <summary>
		/// The MaxHP_Percent delta added at transform, kept so OnRemoveMecha can subtract exactly
		/// the same amount.
		/// </summary>
		private double _hpPercent;
		/// <summary>
		/// The player's owned mechas; the setter replaces it, activation appends to it, and level
		/// and skin replies change entries in place. Most queries scan it linearly by mechaID.
		/// </summary>
		private List<TALNEVEX.MechaOne> _allMechaInfoList = new List<TALNEVEX.MechaOne>();
		/// <summary>
		/// Buff id and level pairs stripped by OnUseMecha before a local transform, put back by
		/// AddTempBuff when the transform ends.
		/// </summary>
		private List<XTuple<int, int>> _tempRemovedBuff = new List<XTuple<int, int>>();

		/// <summary>
		/// Queues the four table loads and starts the loader, passing the callback through.
		/// OnTableLoaded checks each table for null, so it builds indexes only from tables these
		/// loads have already filled.
		/// </summary>
		public static void Execute(OnLoadedCallback callback = null)
		{
			AsyncLoader.AddTask("Table/MechaCommon", _mechaTable, false);
			AsyncLoader.AddTask("Table/MechaLevelUp", _levelUpTable, false);
			AsyncLoader.AddTask("Table/MechaBuff", _mechaBuffTable, false);
			AsyncLoader.AddTask("Table/MechaSkin", _mechaSkinTable, false);
			AsyncLoader.Execute(callback);
		}

		public override void OnAttachToHost(XObject host)
		{
			base.OnAttachToHost(host);
		}

		/// <summary>
		/// Item add, count change, removal and player level change all route to
		/// OnMechaRelatedFactorChange because the red dot depends on bag item counts and on the
		/// player level filter in GetMechaListByPlayerLevel.
		/// </summary>
		protected override void EventSubscribe()
		{
			base.EventSubscribe();
			RegisterEvent(XEventDefine.XEvent_BuffChange, OnBuffChanged);
			RegisterEvent(XEventDefine.XEvent_AddItem, OnMechaRelatedFactorChange);
			RegisterEvent(XEventDefine.XEvent_ItemNumChanged, OnMechaRelatedFactorChange);
			RegisterEvent(XEventDefine.XEvent_RemoveItem, OnMechaRelatedFactorChange);
			RegisterEvent(XEventDefine.XEvent_PlayerLevelChange, OnMechaRelatedFactorChange);
			RegisterEvent(XEventDefine.XEvent_RealDead, OnPlayerDeathEvent);
			RegisterEvent(XEventDefine.XEvent_OnRevived, OnPlayerReviveEvent);
		}

		public override void OnDetachFromHost()
		{
			base.OnDetachFromHost();
		}

		protected override void OnReconnected(XReconnectedEventArgs arg)
		{ }

		/// <summary>
		/// The entity cache is built once, while it is still empty; if the buff table has no data
		/// yet the method leaves at the inner return and a later scene entry tries again.
		/// </summary>
		public override void OnEnterSceneFinally()
		{
			base.OnEnterSceneFinally();
			if (_entityDataDic.Count == 0 && _mechaBuffTable != null)
			{
				if (_mechaBuffTable.Table == null)
				{
					return;
				}
				for (int i = 0; i < _mechaBuffTable.Table.Length; i++)
				{
					MechaBuff.RowData rowData = _mechaBuffTable.Table[i];
					// Several buff rows can share a PresentID, so the key check keeps Add from
					// throwing on duplicates; ids without a statistics row are skipped, leaving
					// GetEntityData to return null for them.
					if (!_entityDataDic.ContainsKey(rowData.PresentID))
					{
						XEntityStatistics.RowData byID = XSingleton<XEntityMgr>.singleton.EntityStatistics.GetByID(rowData.PresentID);
						if (byID != null)
						{
							_entityDataDic.Add(rowData.PresentID, byID);
						}
					}
				}
			}
			// Each scene starts with the mecha unused and no buff time left, so it can be used
			// once more in the new scene.
			MechaFightingState = XMechaFightingState.NotPlayedYet;
			MechaBuffRestTime = 0f;
			// The red dot is only refreshed on entering the hall stage; in other stages it is left
			// to the item and level events.
			if (XSingleton<XGame>.singleton.CurrentStage.Stage == EXStage.Hall)
			{
				OnMechaRelatedFactorChange(null);
			}
		}

		/// <summary>
		/// Linear scan returning the first common row with that MechaID, or null. Table is read
		/// without a null check, so the common table must already be loaded.
		/// </summary>
		public static MechaCommon.RowData GetMechaCommonTableData(uint mechaid)
		{
			for (int i = 0; i < _mechaTable.Table.Length; i++)
			{
				if (_mechaTable.Table[i].MechaID == mechaid)
				{
					return _mechaTable.Table[i];
				}
			}
			return null;
		}

		public override void PostUpdate(float fDeltaT)
		{
			base.PostUpdate(fDeltaT);
			// Counts down only while Fighting and clamps at zero, so after the state leaves
			// Fighting the remaining time stays where it stopped.
			if (MechaFightingState == XMechaFightingState.Fighting && MechaBuffRestTime > 0f)
			{
				MechaBuffRestTime -= fDeltaT;
				MechaBuffRestTime = ((MechaBuffRestTime > 0f) ? MechaBuffRestTime : 0f);
			}
		}

		/// <summary>
		/// One pass over the level-up table builds three indexes. Example rows (mecha 3, level 0,
		/// chip 0), (3, 0, 1), (3, 0, 2), (3, 1, 0) give max level 1 for mecha 3, max chip 2 for
		/// key 30 and 0 for key 31, MechaCount 2, and three rows under _mechaLevelDic[3][0].
		/// </summary>
		public static void OnTableLoaded()
		{
			MechaCount = 0;
			if (_levelUpTable.Table != null)
			{
				// key keeps its value across rows and is set only when a new mecha and level pair
				// first appears, so the max-chip update below lands on the right entry only while
				// rows of one pair sit together in the table.
				uint key = 0u;
				for (int i = 0; i < _levelUpTable.Table.Length; i++)
				{
					MechaLevelUp.RowData rowData = _levelUpTable.Table[i];
					if (!_mechaLevelDic.ContainsKey(rowData.MechaID))
					{
						// A newly seen mecha starts with max level 0, raised below as higher
						// levels appear.
						_mechaid2MaxLevel.Add(rowData.MechaID, 0u);
						_mechaLevelDic.Add(rowData.MechaID, new Dictionary<uint, List<MechaLevelUp.RowData>>());
					}
					Dictionary<uint, List<MechaLevelUp.RowData>> dictionary = _mechaLevelDic[rowData.MechaID];
					if (!dictionary.ContainsKey(rowData.MechaLevel))
					{
						key = GetIdWithLevel2Key(rowData.MechaID, rowData.MechaLevel);
						// The first row of a mecha and level pair seeds its max chip level with
						// that row's small level.
						_mechaidAndLevel2MaxChipLevel.Add(key, rowData.MechaSmallLevel);
						if (_mechaid2MaxLevel[rowData.MechaID] < rowData.MechaLevel)
						{
							_mechaid2MaxLevel[rowData.MechaID] = rowData.MechaLevel;
						}
						MechaCount++;
						dictionary.Add(rowData.MechaLevel, new List<MechaLevelUp.RowData>());
					}
					if (_mechaidAndLevel2MaxChipLevel[key] < rowData.MechaSmallLevel)
					{
						_mechaidAndLevel2MaxChipLevel[key] = rowData.MechaSmallLevel;
					}
					dictionary[rowData.MechaLevel].Add(rowData);
				}
			}
			// Built only while the index is empty, so a repeated call does not add every skin row
			// twice.
			if (_mechaSkinTable.Table != null && _mechaSkinDic.Count == 0)
			{
				MechaSkin.RowData[] table = _mechaSkinTable.Table;
				for (int j = 0; j < table.Length; j++)
				{
					if (!_mechaSkinDic.ContainsKey(table[j].MechaID))
					{
						_mechaSkinDic.Add(table[j].MechaID, new List<MechaSkin.RowData>());
					}
					_mechaSkinDic[table[j].MechaID].Add(table[j]);
				}
			}
		}

		/// <summary>
		/// Returns null for ids not in the cache, including every id before OnEnterSceneFinally has
		/// filled it.
		/// </summary>
		public static XEntityStatistics.RowData GetEntityData(uint id)
		{
			if (_entityDataDic.ContainsKey(id))
			{
				return _entityDataDic[id];
			}
			return null;
		}

		/// <summary>
		/// Two dictionary lookups narrow to one mecha level, then a linear scan finds the row with
		/// the requested chip level; a missing id, level or chip gives null. The (level 0, chip 0)
		/// row is used elsewhere as the activation cost and attribute baseline.
		/// </summary>
		public static MechaLevelUp.RowData GetMechaLevelUpData(uint mechaid, uint mechaStarLevel, uint mechaChipLevel)
		{
			if (_mechaLevelDic.ContainsKey(mechaid) && _mechaLevelDic[mechaid].ContainsKey(mechaStarLevel))
			{
				List<MechaLevelUp.RowData> list = _mechaLevelDic[mechaid][mechaStarLevel];
				for (int i = 0; i < list.Count; i++)
				{
					if (list[i].MechaSmallLevel == mechaChipLevel)
					{
						return list[i];
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Scans the raw skin table rather than the per-mecha index, so it works before
		/// OnTableLoaded and returns the first row with that skin id whatever its mecha.
		/// </summary>
		public static MechaSkin.RowData GetMechaSkinDataBySkinid(uint skinid)
		{
			if (_mechaSkinTable.Table != null)
			{
				for (int i = 0; i < _mechaSkinTable.Table.Length; i++)
				{
					if (_mechaSkinTable.Table[i].SkinID == skinid)
					{
						return _mechaSkinTable.Table[i];
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the row for the requested chip if it does not pass the level's max chip,
		/// otherwise chip 0 of the next level, or null at the top level. Example with top level 2
		/// and max chip 4 at level 1: (1, 3) gives row (1, 3) and (1, 5) gives row (2, 0).
		/// </summary>
		public static MechaLevelUp.RowData GetLevelUpNeededItem(uint mechaid, uint mechaStarLevel, uint mechaChipLevel)
		{
			uint maxChipLevelByMechaIDAndLevel = GetMaxChipLevelByMechaIDAndLevel(mechaid, mechaStarLevel);
			if (mechaChipLevel <= maxChipLevelByMechaIDAndLevel)
			{
				return GetMechaLevelUpData(mechaid, mechaStarLevel, mechaChipLevel);
			}
			uint mechaMaxLevel = GetMechaMaxLevel(mechaid);
			if (mechaStarLevel < mechaMaxLevel)
			{
				return GetMechaLevelUpData(mechaid, mechaStarLevel + 1u, 0u);
			}
			return null;
		}

		/// <summary>
		/// First buff row matching both mecha id and level, or null; the buff table must already be
		/// loaded.
		/// </summary>
		public static MechaBuff.RowData GetMechaBuffData(uint mechaid, uint level)
		{
			for (int i = 0; i < _mechaBuffTable.Table.Length; i++)
			{
				if (_mechaBuffTable.Table[i].MechaID == mechaid && _mechaBuffTable.Table[i].MechaLevel == level)
				{
					return _mechaBuffTable.Table[i];
				}
			}
			return null;
		}

		public static MechaSkin.RowData GetMechaSkinData(uint mechaid, uint skinid)
		{
			if (_mechaSkinDic.ContainsKey(mechaid))
			{
				List<MechaSkin.RowData> list = _mechaSkinDic[mechaid];
				for (int i = 0; i < list.Count; i++)
				{
					if (list[i].SkinID == skinid)
					{
						return list[i];
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Id of the first common row, or 0 when the table is not loaded; a loaded table is
		/// expected to hold at least one row.
		/// </summary>
		public static uint GetDefaultMahineID()
		{
			if (_mechaTable.Table != null)
			{
				return _mechaTable.Table[0].MechaID;
			}
			return 0u;
		}

		/// <summary>
		/// Null when the buff table is not loaded or the index is at or past its end.
		/// </summary>
		public static MechaBuff.RowData GetMechaBuffTableDataByIndex(int index)
		{
			if (_mechaBuffTable.Table != null && index < _mechaBuffTable.Table.Length)
			{
				return _mechaBuffTable.Table[index];
			}
			return null;
		}

		/// <summary>
		/// Returns an empty list when the id has no row in the entity cache.
		/// </summary>
		public List<uint> GetMachineAttributes(uint machineid)
		{
			List<uint> list = new List<uint>();
			if (_entityDataDic.ContainsKey(machineid))
			{
				list.Add((uint)_entityDataDic[machineid].AttackBase);
				list.Add((uint)_entityDataDic[machineid].AttackBase);
			}
			return list;
		}

		/// <summary>
		/// Lists every skill named at the mecha's top buff level, then marks progress against the
		/// row for the player's current level. Example: top row has A level 5 and B level 3,
		/// current row has A level 2; A becomes unlocked, learnable, level 2, while B stays locked
		/// and is shown at level 1. For an unowned mecha every skill stays locked at level 1.
		/// </summary>
		public List<MechaSkillData> GetMachineSkills(uint machineid)
		{
			List<MechaSkillData> list = new List<MechaSkillData>();
			uint mechaMaxLevel = GetMechaMaxLevel(machineid);
            MechaBuff.RowData mechaBuffData = GetMechaBuffData(machineid, mechaMaxLevel);
			if (mechaBuffData != null)
			{
				for (int i = 0; i < mechaBuffData.OtherSkills.count; i++)
				{
					// Column 0 holds a skill name hashed to the id compared below, and column 1 a
					// level string; uint.Parse throws if that string is not a valid unsigned
					// number.
					uint skillid = XSingleton<XCommon>.singleton.XHash(mechaBuffData.OtherSkills[i, 0]);
					uint skillLevel = uint.Parse(mechaBuffData.OtherSkills[i, 1]);
					list.Add(new MechaSkillData
					{
						skillid = skillid,
						skillLevel = skillLevel,
						isLocked = true,
						canLearn = true
					});
				}
				if (!this.MachineNotActivedYet(machineid))
				{
					uint currMaxMechaLevel = this.GetCurrMaxMechaLevel(machineid);
					mechaBuffData = GetMechaBuffData(machineid, currMaxMechaLevel);
					if (mechaBuffData != null)
					{
						SeqListRef<string> otherSkills = mechaBuffData.OtherSkills;
						for (int j = 0; j < list.Count; j++)
						{
							for (int k = 0; k < otherSkills.count; k++)
							{
								uint num = XSingleton<XCommon>.singleton.XHash(otherSkills[k, 0]);
								uint num2 = uint.Parse(otherSkills[k, 1]);
								if (num == list[j].skillid)
								{
									list[j].isLocked = false;
									// canLearn is computed before skillLevel is overwritten, so it
									// compares the current level with the top-level value;
									// swapping these two lines would always give false.
									list[j].canLearn = (num2 < list[j].skillLevel);
									list[j].skillLevel = num2;
									break;
								}
							}
							if (list[j].isLocked)
							{
								list[j].skillLevel = 1u;
							}
						}
					}
				}
				else
				{
					for (int l = 0; l < list.Count; l++)
					{
						list[l].skillLevel = 1u;
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Compares the buff row at nextLevel with the one just below it to show what the next
		/// level brings. Skills missing from the lower row stay new and locked at level 1; skills
		/// present become unlocked, learnable when their level rises, and keep the nextLevel value.
		/// A nextLevel of 0 wraps the lower level to uint.MaxValue; whenever the lower row is
		/// missing the comparison is skipped, leaving every entry new and locked at its table level
		/// with change false.
		/// </summary>
		public List<MechaSkillData> GetNextLevelMachineSkills(uint machineid, uint nextLevel)
		{
			List<MechaSkillData> list = new List<MechaSkillData>();
			uint mechaLevel = nextLevel;
			uint mechaLevel2 = nextLevel - 1u;
            MechaBuff.RowData mechaBuffData = GetMechaBuffData(machineid, mechaLevel);
			if (mechaBuffData != null)
			{
				for (int i = 0; i < mechaBuffData.OtherSkills.count; i++)
				{
					uint skillid = XSingleton<XCommon>.singleton.XHash(mechaBuffData.OtherSkills[i, 0]);
					uint skillLevel = uint.Parse(mechaBuffData.OtherSkills[i, 1]);
					list.Add(new MechaSkillData
					{
						skillid = skillid,
						skillLevel = skillLevel,
						isLocked = true,
						isNew = true,
						change = false
					});
				}
                mechaBuffData = GetMechaBuffData(machineid, mechaLevel2);
				if (mechaBuffData != null)
				{
					SeqListRef<string> otherSkills = mechaBuffData.OtherSkills;
					for (int j = 0; j < list.Count; j++)
					{
						for (int k = 0; k < otherSkills.count; k++)
						{
							uint num = XSingleton<XCommon>.singleton.XHash(otherSkills[k, 0]);
							uint num2 = uint.Parse(otherSkills[k, 1]);
							if (num == list[j].skillid)
							{
								list[j].isLocked = false;
								list[j].canLearn = (num2 < list[j].skillLevel);
								// isNew is cleared only on a match, so after the inner loop it
								// marks skills that first appear at nextLevel.
								list[j].isNew = false;
								break;
							}
						}
						if (list[j].isNew)
						{
							list[j].skillLevel = 1u;
						}
						// change flags any entry that differs between the two levels, either a
						// higher level or a newly added skill.
						list[j].change = (list[j].canLearn || list[j].isNew);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Same key formula as GetIdWithLevel2Key, for example mecha 12 level 3 gives 123; unknown
		/// pairs return 0, the same as a level whose only chip is 0.
		/// </summary>
		public static uint GetMaxChipLevelByMechaIDAndLevel(uint mechaid, uint level)
		{
			uint key = mechaid * 10u + level;
			if (_mechaidAndLevel2MaxChipLevel.ContainsKey(key))
			{
				return _mechaidAndLevel2MaxChipLevel[key];
			}
			return 0u;
		}

		/// <summary>
		/// Unknown ids return 0, which cannot be told apart from a mecha whose only level is 0.
		/// </summary>
		public static uint GetMechaMaxLevel(uint mechaid)
		{
			if (_mechaid2MaxLevel.ContainsKey(mechaid))
			{
				return _mechaid2MaxLevel[mechaid];
			}
			return 0u;
		}

		/// <summary>
		/// Number of chip rows stored for that level, so chips 0 to 4 give 5; 0 when the id or
		/// level is unknown.
		/// </summary>
		public static int GetMechaChipTotalLevel(uint mechaID, uint mechaLevel)
		{
			if (_mechaLevelDic.ContainsKey(mechaID) && _mechaLevelDic[mechaID].ContainsKey(mechaLevel))
			{
				return _mechaLevelDic[mechaID][mechaLevel].Count;
			}
			return 0;
		}

		/// <summary>
		/// Packs id and level into one key, for example id 7 and level 2 give 72.
		/// </summary>
		public static uint GetIdWithLevel2Key(uint machineid, uint level)
		{
			return machineid * 10u + level;
		}

		/// <summary>
		/// Attribute gain from chip 0 of level to chip 0 of level + 1, computed only below the top
		/// level. Attributes are paired by position, not by id, and extra entries in the higher row
		/// are taken whole. Example: [(1, 100), (2, 50)] against [(1, 150), (2, 50), (3, 20)] gives
		/// [(1, 50), (3, 20)], the zero difference being dropped.
		/// </summary>
		public List<AttributeSeq> GetNextMechaLevelAttr(uint machineid, uint level)
		{
			List<AttributeSeq> list = new List<AttributeSeq>();
			uint idWithLevel2Key = GetIdWithLevel2Key(machineid, level);
			if (GetMechaMaxLevel(machineid) > level)
			{
				MechaLevelUp.RowData mechaLevelUpData = GetMechaLevelUpData(machineid, level, 0u);
				MechaLevelUp.RowData mechaLevelUpData2 = GetMechaLevelUpData(machineid, level + 1u, 0u);
				// Both levels are expected to have a chip 0 row, since neither row is checked for
				// null here.
				for (int i = 0; i < mechaLevelUpData2.AddAttr.count; i++)
				{
					if (i < mechaLevelUpData.AddAttr.count)
					{
						uint num = mechaLevelUpData2.AddAttr[i, 1] - mechaLevelUpData.AddAttr[i, 1];
						if (num > 0u)
						{
							list.Add(new AttributeSeq
							{
								AttributeID = mechaLevelUpData2.AddAttr[i, 0],
								Num = num
							});
						}
					}
					else
					{
						list.Add(new AttributeSeq
						{
							AttributeID = mechaLevelUpData2.AddAttr[i, 0],
							Num = mechaLevelUpData2.AddAttr[i, 1]
						});
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Total gain from the activation row (0, 0) to the row at the player's highest owned
		/// level, using the chip level the player holds at the level argument. The level argument
		/// only picks that chip and gates on not exceeding the top level. Unlike the other
		/// attribute methods, zero differences are kept.
		/// </summary>
		public List<AttributeSeq> GetLevelUpExtraAttrs(uint machineid, uint level)
		{
			List<AttributeSeq> list = new List<AttributeSeq>();
			uint idWithLevel2Key = GetIdWithLevel2Key(machineid, level);
			uint currMaxMechaLevel = GetCurrMaxMechaLevel(machineid);
			uint mechaMaxLevel = GetMechaMaxLevel(machineid);
			uint currentChipLevel = GetCurrentChipLevel(machineid, level);
			if (mechaMaxLevel >= level)
			{
				MechaLevelUp.RowData mechaLevelUpData = GetMechaLevelUpData(machineid, 0u, 0u);
				MechaLevelUp.RowData mechaLevelUpData2 = GetMechaLevelUpData(machineid, currMaxMechaLevel, currentChipLevel);
				for (int i = 0; i < mechaLevelUpData2.AddAttr.count; i++)
				{
					if (i < mechaLevelUpData.AddAttr.count)
					{
						uint num = mechaLevelUpData2.AddAttr[i, 1] - mechaLevelUpData.AddAttr[i, 1];
						list.Add(new AttributeSeq
						{
							AttributeID = mechaLevelUpData2.AddAttr[i, 0],
							Num = num
						});
					}
					else
					{
						list.Add(new AttributeSeq
						{
							AttributeID = mechaLevelUpData2.AddAttr[i, 0],
							Num = mechaLevelUpData2.AddAttr[i, 1]
						});
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Gain from the current chip to the next chip when chips remain at this level; at the last
		/// chip and with crossLevel set, gain from the current chip row to chip 0 of the next level
		/// instead. Example with max chip 4 at level 1: chip 2 compares rows (1, 2) and (1, 3);
		/// chip 4 with crossLevel compares (1, 4) and (2, 0).
		/// </summary>
		public List<AttributeSeq> GetNextChipLevelAttr(uint machineid, uint level, bool crossLevel = false)
		{
			List<AttributeSeq> list = new List<AttributeSeq>();
			uint num = 0u;
			uint idWithLevel2Key = GetIdWithLevel2Key(machineid, level);
			// A missing key is logged and leaves the max chip at 0, so only the cross-level branch
			// can then produce entries.
			if (_mechaidAndLevel2MaxChipLevel.ContainsKey(idWithLevel2Key))
			{
				num = _mechaidAndLevel2MaxChipLevel[idWithLevel2Key];
			}
			else
			{
				XSingleton<XDebug>.singleton.AddErrorLog("Something is wrong with id:" + machineid + " level" + level, null, null, null, null, null);
			}
			uint currentChipLevel = GetCurrentChipLevel(machineid, level);
			if (currentChipLevel < num)
			{
				MechaLevelUp.RowData mechaLevelUpData = GetMechaLevelUpData(machineid, level, currentChipLevel);
				MechaLevelUp.RowData mechaLevelUpData2 = GetMechaLevelUpData(machineid, level, currentChipLevel + 1u);
				// Returns early only when both rows are missing; zero differences are kept in this
				// branch but dropped in the cross-level one.
				if (mechaLevelUpData == null && mechaLevelUpData2 == null)
				{
					return list;
				}
				for (int i = 0; i < mechaLevelUpData2.AddAttr.count; i++)
				{
					if (i < mechaLevelUpData.AddAttr.count)
					{
						uint num2 = mechaLevelUpData2.AddAttr[i, 1] - mechaLevelUpData.AddAttr[i, 1];
						list.Add(new AttributeSeq
						{
							AttributeID = mechaLevelUpData2.AddAttr[i, 0],
							Num = num2
						});
					}
					else
					{
						list.Add(new AttributeSeq
						{
							AttributeID = mechaLevelUpData2.AddAttr[i, 0],
							Num = mechaLevelUpData2.AddAttr[i, 1]
						});
					}
				}
			}
			else if (crossLevel && GetMechaMaxLevel(machineid) > level)
			{
				MechaLevelUp.RowData mechaLevelUpData3 = GetMechaLevelUpData(machineid, level, currentChipLevel);
				MechaLevelUp.RowData mechaLevelUpData4 = GetMechaLevelUpData(machineid, level + 1u, 0u);
				for (int j = 0; j < mechaLevelUpData4.AddAttr.count; j++)
				{
					if (j < mechaLevelUpData3.AddAttr.count)
					{
						uint num3 = mechaLevelUpData4.AddAttr[j, 1] - mechaLevelUpData3.AddAttr[j, 1];
						if (num3 > 0u)
						{
							list.Add(new AttributeSeq
							{
								AttributeID = mechaLevelUpData4.AddAttr[j, 0],
								Num = num3
							});
						}
					}
					else
					{
						list.Add(new AttributeSeq
						{
							AttributeID = mechaLevelUpData4.AddAttr[j, 0],
							Num = mechaLevelUpData4.AddAttr[j, 1]
						});
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Returns the row for the chip after the player's current one at this level, or chip 0 of
		/// the next level once the level's max chip is reached; that next-level lookup gives null
		/// at the top level.
		/// </summary>
		public MechaLevelUp.RowData GetNextSmallLevelData(uint machineid, uint level, uint smallLevel)
		{
			uint num = 0u;
			uint idWithLevel2Key = GetIdWithLevel2Key(machineid, level);
			if (_mechaidAndLevel2MaxChipLevel.ContainsKey(idWithLevel2Key))
			{
				num = _mechaidAndLevel2MaxChipLevel[idWithLevel2Key];
			}
			else
			{
				XSingleton<XDebug>.singleton.AddErrorLog("Something is wrong with id:" + machineid + " level" + level, null, null, null, null, null);
			}
			uint currentChipLevel = GetCurrentChipLevel(machineid, level);
			if (currentChipLevel < num)
			{
				return GetMechaLevelUpData(machineid, level, currentChipLevel + 1u);
			}
			return GetMechaLevelUpData(machineid, level + 1u, 0u);
		}

		/// <summary>
		/// Gain of the player's current level and chip row over the activation row (0, 0), dropping
		/// zero differences. Example: base [(1, 100)] and current [(1, 180), (5, 10)] give [(1,
		/// 80), (5, 10)].
		/// </summary>
		public List<AttributeSeq> GetCurrAddedAttributes(uint mechaid)
		{
			List<AttributeSeq> list = new List<AttributeSeq>();
			uint currMaxMechaLevel = GetCurrMaxMechaLevel(mechaid);
			uint currentChipLevel = GetCurrentChipLevel(mechaid, currMaxMechaLevel);
			MechaLevelUp.RowData mechaLevelUpData = GetMechaLevelUpData(mechaid, 0u, 0u);
			MechaLevelUp.RowData mechaLevelUpData2 = GetMechaLevelUpData(mechaid, currMaxMechaLevel, currentChipLevel);
			for (int i = 0; i < mechaLevelUpData2.AddAttr.count; i++)
			{
				if (i < mechaLevelUpData.AddAttr.count)
				{
					uint num = mechaLevelUpData2.AddAttr[i, 1] - mechaLevelUpData.AddAttr[i, 1];
					if (num > 0u)
					{
						list.Add(new AttributeSeq
						{
							AttributeID = mechaLevelUpData2.AddAttr[i, 0],
							Num = num
						});
					}
				}
				else
				{
					list.Add(new AttributeSeq
					{
						AttributeID = mechaLevelUpData2.AddAttr[i, 0],
						Num = mechaLevelUpData2.AddAttr[i, 1]
					});
				}
			}
			return list;
		}

		/// <summary>
		/// True while the player is below the top level; at the top level, true only while chips
		/// remain. Example: top level 3, owned at 3 with chip 2 and max chip 4 gives true.
		/// </summary>
		public bool IsCanUpgrade(uint _curSelectedMechaId)
		{
			uint mechaMaxLevel = GetMechaMaxLevel(_curSelectedMechaId);
			uint currMaxMechaLevel = GetCurrMaxMechaLevel(_curSelectedMechaId);
			if (currMaxMechaLevel < mechaMaxLevel)
			{
				return true;
			}
			uint currentChipLevel = this.GetCurrentChipLevel(_curSelectedMechaId, currMaxMechaLevel);
			uint maxChipLevelByMechaIDAndLevel = GetMaxChipLevelByMechaIDAndLevel(_curSelectedMechaId, currMaxMechaLevel);
			return currentChipLevel < maxChipLevelByMechaIDAndLevel;
		}

        /// <summary>
        /// Highest smallLevel among owned entries with this id and level; 0 when none match, the
        /// same as holding chip 0.
        /// </summary>
        public uint GetCurrentChipLevel(uint machineid, uint level)
        {
            uint num = 0u;
            for (int i = 0; i < this._allMechaInfoList.Count; i++)
            {
                if (this._allMechaInfoList[i].mechaID == machineid && this._allMechaInfoList[i].level == level && num < this._allMechaInfoList[i].smallLevel)
                {
                    num = this._allMechaInfoList[i].smallLevel;
                }
            }
            return num;
        }

        /// <summary>
        /// Highest owned level for the id; 0 both for an unowned mecha and for one at level 0, so
        /// callers use MachineNotActivedYet to tell them apart.
        /// </summary>
        public uint GetCurrMaxMechaLevel(uint mechaid)
        {
            uint num = 0u;
            for (int i = 0; i < this._allMechaInfoList.Count; i++)
            {
                if (this._allMechaInfoList[i].mechaID == mechaid && this._allMechaInfoList[i].level > num)
                {
                    num = this._allMechaInfoList[i].level;
                }
            }
            return num;
        }

		public uint FightingMechaid
		{
			get
			{
				return this._fightingid;
			}
			// Setting the id also writes the chosen skin of that mecha into the player's data; 0
			// means no fighting mecha and clears the skin to 0. Assigning the same value again
			// refreshes the skin.
			set
			{
				this._fightingid = value;
				XSingleton<XAttributeMgr>.singleton.XPlayerData.SkinID = this.GetCurSkinid();
			}
		}

		public List<TALNEVEX.MechaOne> AllMechaInfoList
		{
			// Keeps a reference to the given list rather than copying it, then picks FightingMecha
			// from it; FightingMechaid must already be set for the match, and with no match
			// FightingMecha keeps its previous value.
			set
			{
				this._allMechaInfoList = value;
				for (int i = 0; i < this._allMechaInfoList.Count; i++)
				{
					if (this._allMechaInfoList[i].mechaID == FightingMechaid)
					{
						this.FightingMecha = this._allMechaInfoList[i];
						break;
					}
				}
			}
		}

		/// <summary>
		/// True when any owned entry with this id lists the skin among its active skins.
		/// </summary>
		public bool SkinIsActived(uint mechaID, uint skinId)
		{
			for (int i = 0; i < this._allMechaInfoList.Count; i++)
			{
				TALNEVEX.MechaOne mechaOne = this._allMechaInfoList[i];
				if (mechaOne.mechaID == mechaID)
				{
					for (int j = 0; j < mechaOne.activeSkins.Count; j++)
					{
						if (mechaOne.activeSkins[j] == skinId)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// True when an owned entry with this id has this skin chosen.
		/// </summary>
		public bool SkinIsSelected(uint mechaID, uint skinId)
		{
			for (int i = 0; i < this._allMechaInfoList.Count; i++)
			{
				TALNEVEX.MechaOne mechaOne = this._allMechaInfoList[i];
				if (mechaOne.mechaID == mechaID && mechaOne.chooseSkin == skinId)
				{
					return true;
				}
			}
			return false;
		}

        /// <summary>
        /// True when some skin of the mecha is not yet active but obtainable: a skin with no level
        /// need and enough of its first required item, a non-default skin needing neither level nor
        /// item, or a skin whose level need is met by the buff row at the player's current level.
        /// False when that buff row is missing. TheSkinHadRedDot applies the same tests to one
        /// skin.
        /// </summary>
        public bool ThemachinHadRedDot(uint mechaId)
        {
            bool result = false;
            List<MechaSkin.RowData> skinListByMechaID = this.GetSkinListByMechaID(mechaId);
            MechaBuff.RowData mechaBuffDataByMechaID = this.GetMechaBuffDataByMechaID(mechaId);
            if (mechaBuffDataByMechaID == null)
            {
                return result;
            }
            using (List<MechaSkin.RowData>.Enumerator enumerator = skinListByMechaID.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    MechaSkin.RowData current = enumerator.Current;
                    if (current != null && !this.SkinIsActived(mechaId, current.SkinID))
                    {
                        if (current.NeedLevel == 0u)
                        {
                            if (current.NeedItem.Count > 0)
                            {
                                // Only the first required item pair is checked: column 0 is the
                                // item id and column 1 the count.
                                int iD = (int)current.NeedItem[0, 0];
                                if (XBagDocument.BagDoc.GetItemCount(iD) >= current.NeedItem[0, 1])
                                {
                                    result = true;
                                    break;
                                }
                            }
                            else
                            {
                                if (current.IsDefaultSkin == 0)
                                {
                                    result = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (mechaBuffDataByMechaID.MechaLevel >= current.NeedLevel)
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                }
            }
            return result;
        }

		/// <summary>
		/// Same obtainability tests as ThemachinHadRedDot for one skin; the skin row is looked up
		/// when not supplied, and the buff row is needed only for skins with a level requirement.
		/// </summary>
		public bool TheSkinHadRedDot(uint mechaId, uint skinId, MechaSkin.RowData skinData = null)
		{
			bool result = false;
			if (this.SkinIsActived(mechaId, skinId))
			{
				return result;
			}
			if (skinData == null)
			{
				skinData = GetMechaSkinData(mechaId, skinId);
			}
			if (skinData == null)
			{
				return result;
			}
			if (skinData.NeedLevel == 0u)
			{
				if (skinData.NeedItem.Count > 0)
				{
					int iD = (int)skinData.NeedItem[0, 0];
					if (XBagDocument.BagDoc.GetItemCount(iD) >= skinData.NeedItem[0, 1])
					{
						result = true;
					}
				}
				else
				{
					if (skinData.IsDefaultSkin == 0)
					{
						result = true;
					}
				}
			}
			else
			{
                MechaBuff.RowData mechaBuffDataByMechaID = this.GetMechaBuffDataByMechaID(mechaId);
				if (mechaBuffDataByMechaID == null)
				{
					return result;
				}
				if (mechaBuffDataByMechaID.MechaLevel >= skinData.NeedLevel)
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Only sends the request; local state changes in OnGetMechaOperationReply when the reply
		/// arrives. skinid stays 0 for operations that do not involve a skin.
		/// </summary>
		public void SendMechaOperation(uint mechaid, TALNEVEX.MechaOpType opType, uint skinid = 0u)
		{
			RpcC2G_MechaOperation rpcC2G_MechaOperation = new RpcC2G_MechaOperation();
			rpcC2G_MechaOperation.oArg.type = opType;
			rpcC2G_MechaOperation.oArg.mechaID = mechaid;
			rpcC2G_MechaOperation.oArg.skinID = skinid;
			XSingleton<XClientNetwork>.singleton.Send(rpcC2G_MechaOperation);
		}

        /// <summary>
        /// Dispatches on the operation type from the request and updates the local mirror of owned
        /// mechas and the open dialogs to match.
        /// </summary>
        public void OnGetMechaOperationReply(TALNEVEX.MechaOperationArg oArg, TALNEVEX.MechaOperationRes oRes)
        {
            switch (oArg.type)
            {
                case TALNEVEX.MechaOpType.MechaOpType_UseMecha:
                    // Enters Fighting and loads the buff timer from the duration of the first buff
                    // listed for the fighting mecha's current level.
                    this.MechaFightingState = XMechaFightingState.Fighting;
                    {
                        uint currMaxMechaLevel = this.GetCurrMaxMechaLevel(this.FightingMechaid);
                        MechaBuff.RowData mechaBuffData = GetMechaBuffData(this.FightingMechaid, currMaxMechaLevel);
                        if (mechaBuffData != null)
                        {
                            BuffTable.RowData buffData = XSingleton<XBuffTemplateManager>.singleton.GetBuffData((int)mechaBuffData.Buffs[0, 0], (int)mechaBuffData.Buffs[0, 1]);
                            if (buffData != null)
                            {
                                this.MechaBuffRestTime = buffData.BuffDuration;
                            }
                        }
                        if (DlgBase<BattleMain, BattleMainBehaviour>.singleton.IsVisible())
                        {
                            DlgBase<BattleMain, BattleMainBehaviour>.singleton.RefreshMechaFightState(this.MechaFightingState);
                        }
                        break;
                    }
                case TALNEVEX.MechaOpType.MechaOpType_CancelMecha:
                    this.MechaFightingState = XMechaFightingState.Finished;
                    if (DlgBase<BattleMain, BattleMainBehaviour>.singleton.IsVisible())
                    {
                        DlgBase<BattleMain, BattleMainBehaviour>.singleton.RefreshMechaFightState(this.MechaFightingState);
                    }
                    break;
                case TALNEVEX.MechaOpType.MechaOpType_Active:
                    // A newly activated mecha starts at level 0 chip 0 with its default skin,
                    // which is 0 when no skin is flagged default.
                    this._allMechaInfoList.Add(new TALNEVEX.MechaOne
                    {
                        mechaID = oArg.mechaID,
                        level = 0u,
                        smallLevel = 0u,
                        chooseSkin = this.GetDefaultSkinByMechaID(oArg.mechaID)
                    });
                    if (DlgBase<XMachineArmorDlg, XMachineArmorDlgBehavior>.singleton.IsVisible())
                    {
                        DlgBase<XMachineArmorDlg, XMachineArmorDlgBehavior>.singleton.OnActive();
                    }
                    // Activation consumes items, so the red dot is recomputed.
                    this.OnMechaRelatedFactorChange(null);
                    break;
                case TALNEVEX.MechaOpType.MechaOpType_ChooseInFight:
                    // The setter also updates the player's skin id to this mecha's chosen skin.
                    this.FightingMechaid = oArg.mechaID;
                    if (DlgBase<XMachineArmorDlg, XMachineArmorDlgBehavior>.singleton.IsVisible())
                    {
                        DlgBase<XMachineArmorDlg, XMachineArmorDlgBehavior>.singleton.OnFighting();
                    }
                    break;
                case TALNEVEX.MechaOpType.MechaOpType_CancelInFight:
                    this.FightingMechaid = 0u;
                    if (DlgBase<XMachineArmorDlg, XMachineArmorDlgBehavior>.singleton.IsVisible())
                    {
                        DlgBase<XMachineArmorDlg, XMachineArmorDlgBehavior>.singleton.OnCancelFighting();
                    }
                    break;
                // Mirrors one level-up step: at the max chip of the current level it is a break
                // that moves to the next level at chip 0, otherwise chip + 1. Example with max
                // chip 4 at level 1: chip 3 becomes 4; chip 4 becomes level 2 chip 0. At the top
                // level with all chips filled nothing changes, but the step still counts as a
                // break for the dialog.
                case TALNEVEX.MechaOpType.MechaOpType_LevelUp:
                    {
                        bool isBreakOperation = false;
                        uint currMaxMechaLevel2 = this.GetCurrMaxMechaLevel(oArg.mechaID);
                        if (currMaxMechaLevel2 <= GetMechaMaxLevel(oArg.mechaID))
                        {
                            uint maxChipLevelByMechaIDAndLevel = GetMaxChipLevelByMechaIDAndLevel(oArg.mechaID, currMaxMechaLevel2);
                            if (this.GetCurrentChipLevel(oArg.mechaID, currMaxMechaLevel2) >= maxChipLevelByMechaIDAndLevel)
                            {
                                isBreakOperation = true;
                                uint mechaMaxLevel = GetMechaMaxLevel(oArg.mechaID);
                                if (currMaxMechaLevel2 < mechaMaxLevel)
                                {
                                    for (int i = 0; i < this._allMechaInfoList.Count; i++)
                                    {
                                        if (this._allMechaInfoList[i].mechaID == oArg.mechaID)
                                        {
                                            this._allMechaInfoList[i].level += 1u;
                                            this._allMechaInfoList[i].smallLevel = 0u;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                for (int j = 0; j < this._allMechaInfoList.Count; j++)
                                {
                                    if (this._allMechaInfoList[j].mechaID == oArg.mechaID)
                                    {
                                        this._allMechaInfoList[j].smallLevel += 1u;
                                    }
                                }
                            }
                        }
                        // With the break view open it is closed and the main dialog gets OnLevelUp
                        // even for a break; only without that view does the break flag choose
                        // OnBreak.
                        if (DlgBase<XMachineBreakView, XMachineBreakViewBehavior>.singleton.IsVisible())
                        {
                            DlgBase<XMachineBreakView, XMachineBreakViewBehavior>.singleton.SetVisible(false, true);
                            DlgBase<XMachineArmorDlg, XMachineArmorDlgBehavior>.singleton.OnLevelUp();
                        }
                        else
                        {
                            if (DlgBase<XMachineArmorDlg, XMachineArmorDlgBehavior>.singleton.IsVisible())
                            {
                                if (isBreakOperation)
                                {
                                    DlgBase<XMachineArmorDlg, XMachineArmorDlgBehavior>.singleton.OnBreak();
                                }
                                else
                                {
                                    DlgBase<XMachineArmorDlg, XMachineArmorDlgBehavior>.singleton.OnLevelUp();
                                }
                            }
                        }
                        this.OnMechaRelatedFactorChange(null);
                        break;
                    }
                case TALNEVEX.MechaOpType.MechaOpType_ActiveSkin:
                    // The skin is added to the first owned entry with this id only.
                    for (int k = 0; k < this._allMechaInfoList.Count; k++)
                    {
                        if (this._allMechaInfoList[k].mechaID == oArg.mechaID)
                        {
                            this._allMechaInfoList[k].activeSkins.Add(oArg.skinID);
                            break;
                        }
                    }
                    XSingleton<UiUtility>.singleton.ShowSystemTip(XSingleton<XStringTable>.singleton.GetString("MechaSkinActiveSucess"), "fece00");
                    if (DlgBase<XMachineSkinView, XMachineSkinViewBehavior>.singleton.IsVisible())
                    {
                        DlgBase<XMachineSkinView, XMachineSkinViewBehavior>.singleton.Refresh();
                    }
                    break;
                case TALNEVEX.MechaOpType.MechaOpType_ChooseSkin:
                    {
                        for (int l = 0; l < this._allMechaInfoList.Count; l++)
                        {
                            if (this._allMechaInfoList[l].mechaID == oArg.mechaID)
                            {
                                this._allMechaInfoList[l].chooseSkin = oArg.skinID;
                                break;
                            }
                        }
                        MechaSkin.RowData mechaSkinData = GetMechaSkinData(oArg.mechaID, oArg.skinID);
                        if (mechaSkinData != null)
                        {
                            // Reassigning the fighting id to itself reruns the setter, so the
                            // player's skin id picks up the new choice when this mecha is the
                            // fighting one.
                            this.FightingMechaid = this._fightingid;
                            XSingleton<UiUtility>.singleton.ShowSystemTip(string.Format(XSingleton<XStringTable>.singleton.GetString("MechaSkinChooseSucess"), mechaSkinData.SkinName), "fece00");
                        }
                        if (DlgBase<XMachineSkinView, XMachineSkinViewBehavior>.singleton.IsVisible())
                        {
                            DlgBase<XMachineSkinView, XMachineSkinViewBehavior>.singleton.Refresh();
                        }
                        break;
                    }
            }
        }

		/// <summary>
		/// For an owned mecha the buff row is taken at its highest level, which an entry reaches,
		/// so this is false; it is true when the mecha is unowned or has no buff row at that level.
		/// </summary>
		public bool NotActiveMachine(uint mechaid)
		{
            MechaBuff.RowData mechaBuffDataByMechaID = this.GetMechaBuffDataByMechaID(mechaid);
			return mechaBuffDataByMechaID == null || this.NotActiveMachineByID(mechaBuffDataByMechaID.MechaID, mechaBuffDataByMechaID.MechaLevel);
		}

		/// <summary>
		/// True when no owned entry has this id.
		/// </summary>
		public bool MachineNotActivedYet(uint mechaID)
		{
			for (int i = 0; i < this._allMechaInfoList.Count; i++)
			{
				if (this._allMechaInfoList[i].mechaID == mechaID)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// True when no owned entry with this id has reached the given level.
		/// </summary>
		public bool NotActiveMachineByID(uint mechid, uint level)
		{
			for (int i = 0; i < this._allMechaInfoList.Count; i++)
			{
				if (this._allMechaInfoList[i].mechaID == mechid && this._allMechaInfoList[i].level >= level)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// The argument is used as a mecha id. True when the player's chip at their current level
		/// has reached that level's max chip; false when no buff row exists for that level.
		/// </summary>
		public bool IsMechaMaxChipLevel(uint _curSelectedMachinePresentationID)
		{
            MechaBuff.RowData mechaBuffDataByMechaID = this.GetMechaBuffDataByMechaID(_curSelectedMachinePresentationID);
			if (mechaBuffDataByMechaID != null)
			{
				uint currentChipLevel = this.GetCurrentChipLevel(mechaBuffDataByMechaID.MechaID, mechaBuffDataByMechaID.MechaLevel);
				uint maxChipLevelByMechaIDAndLevel = GetMaxChipLevelByMechaIDAndLevel(mechaBuffDataByMechaID.MechaID, mechaBuffDataByMechaID.MechaLevel);
				return currentChipLevel >= maxChipLevelByMechaIDAndLevel;
			}
			return false;
		}

		/// <summary>
		/// The first owned entry with this id decides; an unowned mecha counts as not having the
		/// skin active.
		/// </summary>
		public bool NotActiveSkin(uint mechaid, uint curSelectedSkinID)
		{
			for (int i = 0; i < this._allMechaInfoList.Count; i++)
			{
				if (this._allMechaInfoList[i].mechaID == mechaid)
				{
					return !this._allMechaInfoList[i].activeSkins.Contains(curSelectedSkinID);
				}
			}
			return true;
		}

		/// <summary>
		/// The argument is used as a mecha id; returns the chip 0 level-up row at the player's
		/// current level for it.
		/// </summary>
		public MechaLevelUp.RowData GetMechaLevelDataByPresentation(uint PresentationID)
		{
            MechaBuff.RowData mechaBuffDataByMechaID = this.GetMechaBuffDataByMechaID(PresentationID);
			if (mechaBuffDataByMechaID != null)
			{
				return GetMechaLevelUpData(mechaBuffDataByMechaID.MechaID, mechaBuffDataByMechaID.MechaLevel, 0u);
			}
			return null;
		}

		/// <summary>
		/// The argument is used as a mecha id; returns a new list copied from the index, so callers
		/// can change it without touching the index, and an empty list when the mecha has no skins.
		/// </summary>
		public List<MechaSkin.RowData> GetSkinListByMechaID(uint _curSelectedSkinID)
		{
			List<MechaSkin.RowData> list = new List<MechaSkin.RowData>();
			if (_mechaSkinDic.ContainsKey(_curSelectedSkinID))
			{
				List<MechaSkin.RowData> list2 = _mechaSkinDic[_curSelectedSkinID];
				if (list2 != null)
				{
					for (int i = 0; i < list2.Count; i++)
					{
						list.Add(list2[i]);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// First skin row flagged default for the mecha, or 0 when it has none.
		/// </summary>
		public uint GetDefaultSkinByMechaID(uint mechaId)
		{
			if (_mechaSkinDic.ContainsKey(mechaId))
			{
				List<MechaSkin.RowData> list = _mechaSkinDic[mechaId];
				if (list != null)
				{
					for (int i = 0; i < list.Count; i++)
					{
						if (list[i].IsDefaultSkin != 0)
						{
							return list[i].SkinID;
						}
					}
				}
			}
			return 0u;
		}

		/// <summary>
		/// The row found is stored under the same id, so this returns the argument when a chip 0
		/// row exists at the player's current level, else 0.
		/// </summary>
		public uint GetMechaIDByPresentationID(uint curSelectedMachinePresentationID)
		{
			MechaLevelUp.RowData mechaLevelDataByPresentation = this.GetMechaLevelDataByPresentation(curSelectedMachinePresentationID);
			if (mechaLevelDataByPresentation != null)
			{
				return mechaLevelDataByPresentation.MechaID;
			}
			return 0u;
		}

        /// <summary>
        /// Buff row at the player's highest owned level, which is level 0 for an unowned mecha.
        /// </summary>
        public MechaBuff.RowData GetMechaBuffDataByMechaID(uint mechaid)
        {
            uint currMaxMechaLevel = this.GetCurrMaxMechaLevel(mechaid);
            return GetMechaBuffData(mechaid, currMaxMechaLevel);
        }

		/// <summary>
		/// Mechas allowed by the player's level, owned ones first and then higher Quality first;
		/// List.Sort is not stable, so equal entries have no fixed order.
		/// </summary>
		public List<uint> GetShowingMechaList()
		{
			List<uint> mechaListByPlayerLevel = XMachineArmorDocument.GetMechaListByPlayerLevel(XSingleton<XAttributeMgr>.singleton.XPlayerData.Level);
			mechaListByPlayerLevel.Sort(new Comparison<uint>(this.SortMechaIDList));
			return mechaListByPlayerLevel;
		}

		/// <summary>
		/// Keeps rows whose NeedLevel does not exceed the player level, in table order.
		/// </summary>
		private static List<uint> GetMechaListByPlayerLevel(uint playerLevel)
		{
			List<uint> list = new List<uint>();
			if (_mechaTable.Table != null)
			{
				MechaCommon.RowData[] table = _mechaTable.Table;
				for (int i = 0; i < table.Length; i++)
				{
					if (table[i].NeedLevel <= playerLevel)
					{
						list.Add(table[i].MechaID);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// XOR is true when exactly one of the two is owned, and the unowned one sorts after.
		/// Otherwise quality sorts descending by y minus x: qualities 3 and 5 give 5 - 3 = 2, so x
		/// goes after y; the reverse wraps as uint and the int cast gives -2.
		/// </summary>
		private int SortMechaIDList(uint x, uint y)
		{
			bool flag = this.MachineNotActivedYet(x);
			bool flag2 = this.MachineNotActivedYet(y);
			if (flag ^ flag2)
			{
				if (flag)
				{
					return 1;
				}
				return -1;
			}
			else
			{
				uint quality = XMachineArmorDocument.GetMechaCommonTableData(x).Quality;
				return (int)(XMachineArmorDocument.GetMechaCommonTableData(y).Quality - quality);
			}
		}

		/// <summary>
		/// Owned rows sort before unowned; unowned ones by ascending id, owned ones by descending
		/// id, and rows of the same id by ascending level.
		/// </summary>
		private int SortMechaList(MechaBuff.RowData x, MechaBuff.RowData y)
		{
			bool flag = this.MachineNotActivedYet(x.MechaID);
			bool flag2 = this.MachineNotActivedYet(y.MechaID);
			if (flag ^ flag2)
			{
				if (flag)
				{
					return 1;
				}
				return -1;
			}
			else
			{
				if (flag)
				{
					if (x.MechaID != y.MechaID)
					{
						return (int)(x.MechaID - y.MechaID);
					}
					return (int)(x.MechaLevel - y.MechaLevel);
				}
				else
				{
					if (x.MechaID != y.MechaID)
					{
						return (int)(y.MechaID - x.MechaID);
					}
					return (int)(x.MechaLevel - y.MechaLevel);
				}
			}
		}

		/// <summary>
		/// Chosen skin of the fighting mecha, or 0 when none is set.
		/// </summary>
		public uint GetCurSkinid()
		{
			if (FightingMechaid > 0u)
			{
				return GetCurUsingSkinid(FightingMechaid);
			}
			return 0u;
		}

		/// <summary>
		/// chooseSkin of the first owned entry with the given id, or 0 when it is not owned.
		/// </summary>
		public uint GetCurUsingSkinid(uint FightingMechaid)
		{
			for (int i = 0; i < this._allMechaInfoList.Count; i++)
			{
				if (this._allMechaInfoList[i].mechaID == FightingMechaid)
				{
					return this._allMechaInfoList[i].chooseSkin;
				}
			}
			return 0u;
		}

		/// <summary>
		/// Toggles the transform. It does nothing without a fighting mecha, without a player, or
		/// while the player is silenced. In sync mode it sends a use or cancel request and the
		/// reply changes the state. Otherwise it applies the effects locally: from NotPlayedYet it
		/// strips the configured buffs, adds the mecha buffs and changes attributes, and
		/// OnBuffChanged moves the state to Fighting; from Fighting it removes the mecha buffs.
		/// Finished does nothing.
		/// </summary>
		public void OnUseMecha()
		{
			if (FightingMechaid <= 0u)
			{
				return;
			}
			if (XSingleton<XEntityMgr>.singleton.Player == null)
			{
				return;
			}
			if (XSingleton<XEntityMgr>.singleton.Player.Buffs.IsBuffStateOn(XBuffType.XBuffType_Silencing))
			{
				return;
			}
			if (XSingleton<XGame>.singleton.SyncMode)
			{
				if (this.MechaFightingState == XMechaFightingState.NotPlayedYet)
				{
					this.SendMechaOperation(this.FightingMechaid, TALNEVEX.MechaOpType.MechaOpType_UseMecha, 0u);
					return;
				}
				else
				{
					if (this.MechaFightingState == XMechaFightingState.Fighting)
					{
						this.SendMechaOperation(this.FightingMechaid, TALNEVEX.MechaOpType.MechaOpType_CancelMecha, 0u);
						return;
					}
				}
			}
			else
			{
				uint arg = this.GetCurrMaxMechaLevel(FightingMechaid);
				MechaBuff.RowData rowData = GetMechaBuffData(this.FightingMechaid, arg);
				if (rowData != null)
				{
					if (this.MechaFightingState == XMechaFightingState.NotPlayedYet)
					{
						// Buff ids to strip come from the global config list; each one the player
						// has is recorded with its level and then removed through an event.
						List<int> intList = XSingleton<XGlobalConfig>.singleton.GetIntList("MechaNeedRemoveBuff");
						this._tempRemovedBuff.Clear();
						for (int i = 0; i < intList.Count; i++)
						{
							XBuff buffByID = XSingleton<XEntityMgr>.singleton.Player.Buffs.GetBuffByID(intList[i]);
							if (buffByID != null)
							{
								// The list is cleared before each transform, so it holds only the
								// buffs removed for this one.
								this._tempRemovedBuff.Add(new XTuple<int, int>((int)buffByID.UIBuff.buffID, (int)buffByID.UIBuff.buffLevel));
								XBuffRemoveEventArgs @event = XEventPool<XBuffRemoveEventArgs>.GetEvent();
								@event.xBuffID = intList[i];
								@event.Firer = XSingleton<XEntityMgr>.singleton.Player;
								XSingleton<XEventMgr>.singleton.FireEvent(@event);
							}
						}
						// Each buff row gives an id in column 0 and a level in column 1, cast by
						// the player.
						for (int j = 0; j < rowData.Buffs.count; j++)
						{
							XBuffAddEventArgs event2 = XEventPool<XBuffAddEventArgs>.GetEvent();
							event2.xBuffDesc.BuffID = (int)rowData.Buffs[j, 0];
							event2.xBuffDesc.BuffLevel = (int)rowData.Buffs[j, 1];
							event2.Firer = XSingleton<XEntityMgr>.singleton.Player;
							event2.xBuffDesc.CasterID = XSingleton<XEntityMgr>.singleton.Player.ID;
							XSingleton<XEventMgr>.singleton.FireEvent(event2);
						}
						// Attributes are changed after the buff events have fired.
						ModifyAttributes(rowData);
						return;
					}
					if (this.MechaFightingState == XMechaFightingState.Fighting)
					{
						// Removing the buffs makes OnBuffChanged see the first one go, which ends
						// the transform and restores the stripped buffs.
						this.RmoveMechaBuff();
					}
				}
			}
		}

		/// <summary>
		/// Fires a removal for every buff listed at the fighting mecha's current level; the level
		/// column plays no part in removal.
		/// </summary>
		public void RmoveMechaBuff()
		{
			uint arg = this.GetCurrMaxMechaLevel(FightingMechaid);
			MechaBuff.RowData rowData = GetMechaBuffData(this.FightingMechaid, arg);
			if (rowData != null)
			{
				for (int i = 0; i < rowData.Buffs.count; i++)
				{
					XBuffRemoveEventArgs @event = XEventPool<XBuffRemoveEventArgs>.GetEvent();
					@event.xBuffID = (int)rowData.Buffs[i, 0];
					@event.Firer = XSingleton<XEntityMgr>.singleton.Player;
					XSingleton<XEventMgr>.singleton.FireEvent(@event);
				}
			}
		}

		/// <summary>
		/// Returns the state to NotPlayedYet and reloads the timer with the full buff duration so
		/// the mecha can be used again; the battle UI refresh runs only when a buff row exists.
		/// </summary>
		public void ResetMechaState()
		{
			this.MechaFightingState = XMechaFightingState.NotPlayedYet;
			if (FightingMechaid > 0u)
			{
				uint arg = this.GetCurrMaxMechaLevel(FightingMechaid);
				MechaBuff.RowData rowData = GetMechaBuffData(this.FightingMechaid, arg);
				if (rowData != null)
				{
					BuffTable.RowData buffData = XSingleton<XBuffTemplateManager>.singleton.GetBuffData((int)rowData.Buffs[0, 0], (int)rowData.Buffs[0, 1]);
					if (buffData != null)
					{
						this.MechaBuffRestTime = buffData.BuffDuration;
					}
					if (DlgBase<BattleMain, BattleMainBehaviour>.singleton.IsVisible())
					{
						DlgBase<BattleMain, BattleMainBehaviour>.singleton.RefreshMechaFightState(this.MechaFightingState);
					}
				}
			}
		}

		/// <summary>
		/// Local counterpart of the use reply: called from OnBuffChanged when the mecha's first
		/// buff is added, it enters Fighting and loads the timer.
		/// </summary>
		private void UpdateDataInNonGamesysMode(MechaBuff.RowData data)
		{
			this.MechaFightingState = XMechaFightingState.Fighting;
			BuffTable.RowData buffData = XSingleton<XBuffTemplateManager>.singleton.GetBuffData((int)data.Buffs[0, 0], (int)data.Buffs[0, 1]);
			if (buffData != null)
			{
				this.MechaBuffRestTime = buffData.BuffDuration;
			}
			if (DlgBase<BattleMain, BattleMainBehaviour>.singleton.IsVisible())
			{
				DlgBase<BattleMain, BattleMainBehaviour>.singleton.RefreshMechaFightState(this.MechaFightingState);
			}
		}

		/// <summary>
		/// Saves current HP and MP as fractions of their max before changing anything, adds the
		/// table's HPPercent to MaxHP_Percent, then fires a current-HP change whose delta is the
		/// max HP total read after that first event. Example: 600 of 1000 HP saves 0.6 for
		/// OnRemoveMecha.
		/// </summary>
		private void ModifyAttributes(MechaBuff.RowData data)
		{
			this._curRoleHpPercent = XSingleton<XAttributeMgr>.singleton.XPlayerData.GetAttr(XAttributeDefine.XAttr_CurrentHP_Basic) / XSingleton<XAttributeMgr>.singleton.XPlayerData.GetAttr(XAttributeDefine.XAttr_MaxHP_Total);
			this._curRoleMpPercent = XSingleton<XAttributeMgr>.singleton.XPlayerData.GetAttr(XAttributeDefine.XAttr_CurrentMP_Basic) / XSingleton<XAttributeMgr>.singleton.XPlayerData.GetAttr(XAttributeDefine.XAttr_MaxMP_Total);
			this._hpPercent = (double)data.HPPercent;
			XAttrChangeEventArgs @event = XEventPool<XAttrChangeEventArgs>.GetEvent();
			@event.AttrKey = XAttributeDefine.XAttr_MaxHP_Percent;
			@event.DeltaValue = this._hpPercent;
			@event.Firer = XSingleton<XEntityMgr>.singleton.Player;
			XSingleton<XEventMgr>.singleton.FireEvent(@event);
			XAttrChangeEventArgs event2 = XEventPool<XAttrChangeEventArgs>.GetEvent();
			event2.AttrKey = XAttributeDefine.XAttr_CurrentHP_Basic;
			event2.DeltaValue = XSingleton<XAttributeMgr>.singleton.XPlayerData.GetAttr(XAttributeDefine.XAttr_MaxHP_Total);
			event2.Firer = XSingleton<XEntityMgr>.singleton.Player;
			XSingleton<XEventMgr>.singleton.FireEvent(event2);
		}

		/// <summary>
		/// Acts only on the player's buffs, and only on the first buff listed for the fighting
		/// mecha. While Fighting, its removal ends the transform and restores the stripped buffs;
		/// while NotPlayedYet, its addition starts Fighting.
		/// </summary>
		private bool OnBuffChanged(XEventArgs e)
		{
			XBuffChangeEventArgs xBuffChangeEventArgs = e as XBuffChangeEventArgs;
			if (xBuffChangeEventArgs.entity != null && xBuffChangeEventArgs.entity.IsPlayer)
			{
				if (this.MechaFightingState == XMechaFightingState.Fighting)
				{
					if (xBuffChangeEventArgs.removeBuff != null)
					{
						uint arg = this.GetCurrMaxMechaLevel(FightingMechaid);
						MechaBuff.RowData rowData = GetMechaBuffData(this.FightingMechaid, arg);
						if (rowData != null)
						{
							if (rowData.Buffs[0, 0] == xBuffChangeEventArgs.removeBuff.buffID)
							{
								this.OnRemoveMecha();
								this.AddTempBuff();
							}
						}
					}
				}
				else
				{
					if (this.MechaFightingState == XMechaFightingState.NotPlayedYet && xBuffChangeEventArgs.addBuff != null)
					{
						uint arg2 = this.GetCurrMaxMechaLevel(FightingMechaid);
						MechaBuff.RowData mechaBuffData = GetMechaBuffData(this.FightingMechaid, arg2);
						if (mechaBuffData != null && mechaBuffData.Buffs[0, 0] == xBuffChangeEventArgs.addBuff.buffID)
						{
							this.UpdateDataInNonGamesysMode(mechaBuffData);
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Non-player revivals return false; a player revived with the mecha still unused refreshes
		/// the battle UI.
		/// </summary>
		private bool OnPlayerReviveEvent(XEventArgs e)
		{
			XOnRevivedArgs xOnRevivedArgs = e as XOnRevivedArgs;
			if (!xOnRevivedArgs.entity.IsPlayer)
			{
				return false;
			}
			if (this.MechaFightingState == XMechaFightingState.NotPlayedYet && FightingMechaid > 0u)
			{
				if (DlgBase<BattleMain, BattleMainBehaviour>.singleton.IsVisible())
				{
					DlgBase<BattleMain, BattleMainBehaviour>.singleton.RefreshMechaFightState(this.MechaFightingState);
				}
			}
			return true;
		}

		/// <summary>
		/// Shows Finished on the battle UI for the player's death, but MechaFightingState itself is
		/// not changed here.
		/// </summary>
		private bool OnPlayerDeathEvent(XEventArgs e)
		{
			XRealDeadEventArgs xRealDeadEventArgs = e as XRealDeadEventArgs;
			if (!xRealDeadEventArgs.TheDead.IsPlayer)
			{
				return false;
			}
			if (DlgBase<BattleMain, BattleMainBehaviour>.singleton.IsVisible())
			{
				DlgBase<BattleMain, BattleMainBehaviour>.singleton.RefreshMechaFightState(XMechaFightingState.Finished);
			}
			return true;
		}

		/// <summary>
		/// Only in local mode re-adds each buff stripped by OnUseMecha at its saved level; the sync
		/// path never fills the list.
		/// </summary>
		private void AddTempBuff()
		{
			if (!XSingleton<XGame>.singleton.SyncMode)
			{
				for (int i = 0; i < this._tempRemovedBuff.Count; i++)
				{
					XBuffAddEventArgs @event = XEventPool<XBuffAddEventArgs>.GetEvent();
					@event.xBuffDesc.BuffID = this._tempRemovedBuff[i].Item1;
					@event.xBuffDesc.BuffLevel = this._tempRemovedBuff[i].Item2;
					@event.Firer = XSingleton<XEntityMgr>.singleton.Player;
					@event.xBuffDesc.CasterID = XSingleton<XEntityMgr>.singleton.Player.ID;
					XSingleton<XEventMgr>.singleton.FireEvent(@event);
				}
			}
		}

		/// <summary>
		/// Buff row at the fighting mecha's current level, or null when no fighting mecha is set.
		/// </summary>
		public MechaBuff.RowData GetFightingMechaBuffData()
		{
			if (FightingMechaid > 0u)
			{
				uint arg = this.GetCurrMaxMechaLevel(FightingMechaid);
				return GetMechaBuffData(this.FightingMechaid, arg);
			}
			return null;
		}

		/// <summary>
		/// Recomputes the machine red dot and writes it to the system manager only when it differs
		/// from the stored state.
		/// </summary>
		public bool OnMechaRelatedFactorChange(XEventArgs e)
		{
			bool machineRedPoint = this.GetMachineRedPoint();
			bool sysRedPointState = XSingleton<XGameSysMgr>.singleton.GetSysRedPointState(XSysDefine.XSys_Machine);
			if (machineRedPoint != sysRedPointState)
			{
				XSingleton<XGameSysMgr>.singleton.SetSysRedState(XSysDefine.XSys_Machine, machineRedPoint);
			}
			return true;
		}

		/// <summary>
		/// Enters Finished; in local mode it also subtracts the saved MaxHP_Percent delta and
		/// rescales current HP and MP by the saved ratios. Example: ratio 0.6 and max HP 1000 after
		/// removal give current HP 600.
		/// </summary>
		public void OnRemoveMecha()
		{
			this.MechaFightingState = XMechaFightingState.Finished;
			if (DlgBase<BattleMain, BattleMainBehaviour>.singleton.IsVisible())
			{
				DlgBase<BattleMain, BattleMainBehaviour>.singleton.RefreshMechaFightState(this.MechaFightingState);
			}
			if (!XSingleton<XGame>.singleton.SyncMode)
			{
				XAttrChangeEventArgs @event = XEventPool<XAttrChangeEventArgs>.GetEvent();
				@event.AttrKey = XAttributeDefine.XAttr_MaxHP_Percent;
				@event.DeltaValue = -this._hpPercent;
				@event.Firer = XSingleton<XEntityMgr>.singleton.Player;
				XSingleton<XEventMgr>.singleton.FireEvent(@event);
				double attr = XSingleton<XAttributeMgr>.singleton.XPlayerData.GetAttr(XAttributeDefine.XAttr_MaxHP_Total) * this._curRoleHpPercent;
				XSingleton<XAttributeMgr>.singleton.XPlayerData.SetAttr(XAttributeDefine.XAttr_CurrentHP_Basic, attr);
				double attr2 = XSingleton<XAttributeMgr>.singleton.XPlayerData.GetAttr(XAttributeDefine.XAttr_MaxMP_Total) * this._curRoleMpPercent;
				XSingleton<XAttributeMgr>.singleton.XPlayerData.SetAttr(XAttributeDefine.XAttr_CurrentMP_Basic, attr2);
			}
		}

		private void CheckRedPoint()
		{
		}

		/// <summary>
		/// Result codes: 0 when every needed item is in the bag, a positive item id for the first
		/// item short, and -1 when no next step exists. Unowned mechas are checked against the
		/// activation cost instead of the next step.
		/// </summary>
		public int IsLevelUpConditionsMet(uint mechaid)
		{
			if (this.MachineNotActivedYet(mechaid))
			{
				return this.IsMechaCanBeActive(mechaid);
			}
			uint currMaxMechaLevel = this.GetCurrMaxMechaLevel(mechaid);
			uint currentChipLevel = this.GetCurrentChipLevel(mechaid, currMaxMechaLevel);
			// The next step is the next chip at the current level, or chip 0 of the next level
			// once the chips are full.
			MechaLevelUp.RowData nextSmallLevelData = this.GetNextSmallLevelData(mechaid, currMaxMechaLevel, currentChipLevel);
			if (nextSmallLevelData != null)
			{
				return (int)ItemsEnough(nextSmallLevelData);
			}
			return -1;
		}

		/// <summary>
		/// Returns the id of the first needed item whose bag count is below the required count, or
		/// 0 when all are met, including when the list is empty.
		/// </summary>
		private static uint ItemsEnough(MechaLevelUp.RowData mechaLevelData)
		{
			SeqListRef<uint> needItem = mechaLevelData.NeedItem;
			for (int i = 0; i < needItem.count; i++)
			{
				int iD = (int)needItem[i, 0];
				if (XBagDocument.BagDoc.GetItemCount(iD) < needItem[i, 1])
				{
					return needItem[i, 0];
				}
			}
			return 0u;
		}

		/// <summary>
		/// Checks the activation cost row (level 0, chip 0); -1 when the mecha has no such row.
		/// </summary>
		public int IsMechaCanBeActive(uint mechaid)
		{
			MechaLevelUp.RowData mechaLevelUpData = GetMechaLevelUpData(mechaid, 0u, 0u);
			if (mechaLevelUpData != null)
			{
				return (int)ItemsEnough(mechaLevelUpData);
			}
			return -1;
		}

		/// <summary>
		/// True as soon as any mecha allowed by the player's level can be activated or advanced
		/// with items already in the bag.
		/// </summary>
		public bool GetMachineRedPoint()
		{
			List<uint> mechaListByPlayerLevel = XMachineArmorDocument.GetMechaListByPlayerLevel(XSingleton<XAttributeMgr>.singleton.XPlayerData.Level);
			for (int i = 0; i < mechaListByPlayerLevel.Count; i++)
			{
				if (this.IsLevelUpConditionsMet(mechaListByPlayerLevel[i]) == 0)
				{
					return true;
				}
			}
			return false;
		}
	}
}
