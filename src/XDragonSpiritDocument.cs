/*
 * Keeps the client-side state of the dragon soul system: per-soul progress built from the config
 * table and overwritten by server replies, plus lookups into four statically loaded tables.
 * Execute queues those tables for async loading. SoulInfos builds one DragonSoulInfo per config
 * row on first access, and each constructor reads back through Doc and the player data, so both
 * must exist by then. Request methods send RPCs, and the matching Back handlers merge server
 * records and refresh whichever dialogs are visible. Playing a soul skill goes through
 * OnPlaySkill, which resolves the used soul's skill row and calls StartPlaySkill or StopPlaySkill;
 * a move event or a reconnect cancels a playing skill with a stop request.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XDragonSpiritDocument : XDocComponent
	{
		/// <summary>
		/// Maps the XHash of each skill-list row's SkillScript to that row; built once by
		/// InitSkillNameDic and kept afterwards.
		/// </summary>
		private Dictionary<uint, DragonSoulSkillList.RowData> m_skillNameDic;
		/// <summary>
		/// Assigned from outside; level-up replies play its effect only when it is non-null and
		/// visible.
		/// </summary>
		public XDragonSpiritLevelUpHandler LevelUpHandler;
		/// <summary>
		/// Soul the dialog acts on; CurSoulInfo resolves it and operator requests send it as their
		/// id.
		/// </summary>
		public uint CurSoulId;
		private List<DragonSoulInfo> m_soulInfos;
		/// <summary>
		/// True between StartPlaySkill and StopPlaySkill; StartPlaySkill returns early while it is
		/// set, so a second start is ignored.
		/// </summary>
		private bool m_playingSkill;
		private bool m_isRequiring;
		/// <summary>
		/// Created by StartPlaySkill only when the row has an effect path; StopPlaySkill destroys
		/// and clears it.
		/// </summary>
		private XFx m_skillFx;
		/// <summary>
		/// Reused buffers returned by GetDragonSkillList and GetLevelUpData; each call clears them,
		/// so a list a caller kept from an earlier call changes too.
		/// </summary>
		private List<DragonSoulSkill.RowData> m_soulSkillList = new List<DragonSoulSkill.RowData>();
		private List<DragonSoulData> m_dragonSouleData = new List<DragonSoulData>();
		/// <summary>
		/// -1 means the global config value has not been read yet; IsLockMove caches it here.
		/// </summary>
		private int m_lockNum = -1;

		/// <summary>
		/// Component id made by hashing the type name; ID returns it and Doc looks the document up
		/// by it.
		/// </summary>
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XDragonSpiritDocument");
		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();
		private static DragonSoulConfig m_soulConfigTab = new DragonSoulConfig();
		private static DragonSoulLevelUp m_soulLevelUpTab = new DragonSoulLevelUp();
		private static DragonSoulSkill m_soulSkillTab = new DragonSoulSkill();
		private static DragonSoulSkillList m_soulSkillListTab = new DragonSoulSkillList();

		public override uint ID
		{
			get { return uuID; }
		}

		public static XDragonSpiritDocument Doc
		{
			// The as-cast yields null when no component of this type is registered under uuID.
			get { return XSingleton<XGame>.singleton.Doc.GetXComponent(uuID) as XDragonSpiritDocument; }
		}

		/// <summary>
		/// Soul whose skill is played; GetUsedSkillInfo and the start-skill request read it.
		/// </summary>
		public uint UsedSoulId { get; set; }

		public DragonSoulInfo CurSoulInfo
		{
			get
			{
				// Linear scan that returns null when no soul matches CurSoulId.
				for (int i = 0; i < SoulInfos.Count; i++)
				{
					if (CurSoulId == SoulInfos[i].ID)
					{
						return SoulInfos[i];
					}
				}
				return null;
			}
		}

		public List<DragonSoulInfo> SoulInfos
		{
			get
			{
				// The list is built on first read; server values stay zero until a reply is
				// merged.
				if (m_soulInfos == null)
				{
					InitDragonSoulData();
				}
				return m_soulInfos;
			}
		}

		private bool IsLockMove
		{
			get
			{
				if (m_lockNum == -1)
				{
					m_lockNum = XSingleton<XGlobalConfig>.singleton.GetInt("DragonSoulPlaySkillIsNeedLockMove");
				}
				// Any nonzero config value turns movement locking on.
				return m_lockNum != 0;
			}
		}

		public bool PlayskingSkill
		{
			get { return m_playingSkill; }
		}

		public static void Execute(OnLoadedCallback callback = null)
		{
			// All four tables load into static instances shared by every document; the callback is
			// handed to the loader.
			AsyncLoader.AddTask("Table/DragonSoulConfig", m_soulConfigTab, false);
			AsyncLoader.AddTask("Table/DragonSoulLevelUp", m_soulLevelUpTab, false);
			AsyncLoader.AddTask("Table/DragonSoulSkill", m_soulSkillTab, false);
			AsyncLoader.AddTask("Table/DragonSoulSkillList", m_soulSkillListTab, false);
			AsyncLoader.Execute(callback);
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
			// Any move of the host cancels a playing skill through OnStopAnimation.
			RegisterEvent(XEventDefine.XEvent_Move, new XComponent.XEventHandler(OnStopAnimation));
		}

		public override void OnDetachFromHost()
		{
			base.OnDetachFromHost();
		}

		protected override void OnReconnected(XReconnectedEventArgs arg)
		{
			CancleDragonSoulSkill();
		}

		public override void OnEnterSceneFinally()
		{
			base.OnEnterSceneFinally();
			// Soul info is requested only in hall scenes and only once the system is open.
			if (XSingleton<XScene>.singleton.SceneType == TALNEVEX.SceneType.SCENE_HALL && XSingleton<XGameSysMgr>.singleton.IsSystemOpened(XSysDefine.XSys_DragonSpirit))
			{
				ReqDragonSouleInfo();
			}
		}

		public override void OnLeaveScene()
		{
			base.OnLeaveScene();
			// Leaving the scene stops the skill locally (bar, effect, sound, input lock) without
			// sending a stop request.
			if (m_playingSkill)
			{
				m_playingSkill = false;
				DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton.EndDragonSoulBar();
				StopPlaySkill(GetUsedSkillInfo(), XSingleton<XEntityMgr>.singleton.Player);
			}
		}

		public bool IsHadRedPoint()
		{
			// True as soon as one soul reports a red point.
			for (int i = 0; i < SoulInfos.Count; i++)
			{
				if (SoulInfos[i].IsHadRedPoint())
				{
					return true;
				}
			}
			return false;
		}

		private void InitDragonSoulData()
		{
			m_soulInfos = new List<DragonSoulInfo>();
			for (int i = 0; i < m_soulConfigTab.Table.Length; i++)
			{
				m_soulInfos.Add(new DragonSoulInfo(m_soulConfigTab.Table[i]));
			}
		}

		/// <summary>
		/// Returns the highest Level among level-up rows with this id whose Profession list
		/// contains baseProfession, or 0 when none. Example: id 3 has rows at levels 1 to 10 for
		/// profession 2 and a level 12 row only for profession 1; with profession 2 the result is
		/// 10.
		/// </summary>
		public uint GetSoulMaxLevel(uint id, uint baseProfession)
		{
			uint maxLevel = 0u;
			DragonSoulLevelUp.RowData row = null;
			for (int i = 0; i < m_soulLevelUpTab.Table.Length; i++)
			{
				row = m_soulLevelUpTab.Table[i];
				if (row.ID == id)
				{
					for (int j = 0; j < row.Profession.Length; j++)
					{
						if (row.Profession[j] == baseProfession)
						{
							maxLevel = row.Level > maxLevel ? row.Level : maxLevel;
							// Leaves only the profession loop; the scan over rows goes on.
							break;
						}
					}
				}
			}
			return maxLevel;
		}

		public DragonSoulLevelUp.RowData GetSoulLevelUpRow(DragonSoulInfo info)
		{
			if (XSingleton<XAttributeMgr>.singleton.XPlayerData == null)
			{
				return null;
			}
			// A soul never levelled (history 0) falls back to the level 1 row, so previews show
			// the first level.
			uint level = info.HistoryMaxLevel > 0u ? info.HistoryMaxLevel : 1u;
			return GetSoulLevelUpRow(info.ID, level, XSingleton<XAttributeMgr>.singleton.XPlayerData.BasicTypeID);
		}

		/// <summary>
		/// Returns the first row matching id and level whose Profession list holds baseProfession,
		/// or null.
		/// </summary>
		public DragonSoulLevelUp.RowData GetSoulLevelUpRow(uint id, uint level, uint baseProfession)
		{
			DragonSoulLevelUp.RowData row = null;
			for (int i = 0; i < m_soulLevelUpTab.Table.Length; i++)
			{
				row = m_soulLevelUpTab.Table[i];
				if (row.ID == id && row.Level == level)
				{
					for (int j = 0; j < row.Profession.Length; j++)
					{
						if (row.Profession[j] == baseProfession)
						{
							return row;
						}
					}
				}
			}
			return null;
		}

		public DragonSoulInfo GetSoulInfo(uint id)
		{
			for (int i = 0; i < SoulInfos.Count; i++)
			{
				if (SoulInfos[i].ID == id)
				{
					return SoulInfos[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Sums attributes over every soul with a history level above 0, using the row at that
		/// level, and merges equal attribute ids. Example: soul A gives attr 5 = 100, soul B gives
		/// attr 5 = 40 and attr 7 = 10, result [5:140, 7:10]. Null without player data, empty when
		/// no soul is active.
		/// </summary>
		public List<XItemChangeAttr> GetTotalAttr()
		{
			if (XSingleton<XAttributeMgr>.singleton.XPlayerData == null)
			{
				return null;
			}
			List<XItemChangeAttr> result = new List<XItemChangeAttr>();
			DragonSoulInfo info = null;
			DragonSoulLevelUp.RowData row = null;
			uint profession = XSingleton<XAttributeMgr>.singleton.XPlayerData.BasicTypeID;
			for (int i = 0; i < SoulInfos.Count; i++)
			{
				info = SoulInfos[i];
				if (info.HistoryMaxLevel > 0u)
				{
					row = GetSoulLevelUpRow(info.ID, info.HistoryMaxLevel, profession);
					if (row != null)
					{
						for (int j = 0; j < row.Attrs.Count; j++)
						{
							int index = -1;
							XItemChangeAttr attr;
							for (int k = 0; k < result.Count; k++)
							{
								if (row.Attrs[j, 0] == result[k].AttrID)
								{
									index = k;
									break;
								}
							}
							// XItemChangeAttr is a struct, so a new value is built and written
							// back through the indexer instead of changing the list element in
							// place.
							attr = default(XItemChangeAttr);
							attr.AttrID = row.Attrs[j, 0];
							if (index != -1)
							{
								attr.AttrValue = result[index].AttrValue + row.Attrs[j, 1];
								result[index] = attr;
							}
							else
							{
								attr.AttrValue = row.Attrs[j, 1];
								result.Add(attr);
							}
						}
					}
				}
			}
			return result;
		}

		public List<DragonSoulSkill.RowData> GetDragonSkillList(uint id)
		{
			// Collects every skill row of this soul in table order.
			m_soulSkillList.Clear();
			for (int i = 0; i < m_soulSkillTab.Table.Length; i++)
			{
				if (m_soulSkillTab.Table[i].ID == id)
				{
					m_soulSkillList.Add(m_soulSkillTab.Table[i]);
				}
			}
			return m_soulSkillList;
		}

		/// <summary>
		/// Builds before/after rows: one per attribute of the current-level row with next value 0,
		/// then next values from the next-level row, adding rows for attributes new at that level.
		/// Example: current {1:100}, next {1:150, 2:30} gives [1: 100 to 150, 2: 0 to 30]. With no
		/// next row every next value stays 0.
		/// </summary>
		public List<DragonSoulData> GetLevelUpData(DragonSoulInfo info)
		{
			m_dragonSouleData.Clear();
			if (XSingleton<XAttributeMgr>.singleton.XPlayerData == null)
			{
				return m_dragonSouleData;
			}
			DragonSoulLevelUp.RowData curRow = GetSoulLevelUpRow(info.ID, info.CurLevel, XSingleton<XAttributeMgr>.singleton.XPlayerData.BasicTypeID);
			if (curRow == null)
			{
				return m_dragonSouleData;
			}
			DragonSoulLevelUp.RowData nextRow;
			for (int i = 0; i < curRow.Attrs.Count; i++)
			{
				DragonSoulData data = new DragonSoulData();
				data.AttrId = curRow.Attrs[i, 0];
				data.CurAttrValue = curRow.Attrs[i, 1];
				data.NextAttrValue = 0u;
				m_dragonSouleData.Add(data);
			}
			nextRow = GetSoulLevelUpRow(info.ID, info.CurLevel + 1u, XSingleton<XAttributeMgr>.singleton.XPlayerData.BasicTypeID);
			if (nextRow != null)
			{
				DragonSoulData data;
				bool found = false;
				for (int i = 0; i < nextRow.Attrs.Count; i++)
				{
					found = false;
					for (int j = 0; j < m_dragonSouleData.Count; j++)
					{
						// DragonSoulData is a class, so setting NextAttrValue on data updates the
						// list entry; the loop does not break, so every row with that id is set.
						data = m_dragonSouleData[j];
						if (data.AttrId == nextRow.Attrs[i, 0])
						{
							found = true;
							data.NextAttrValue = nextRow.Attrs[i, 1];
						}
					}
					if (!found)
					{
						data = new DragonSoulData();
						data.AttrId = nextRow.Attrs[i, 0];
						data.CurAttrValue = 0u;
						data.NextAttrValue = nextRow.Attrs[i, 1];
						m_dragonSouleData.Add(data);
					}
				}
			}
			return m_dragonSouleData;
		}

		/// <summary>
		/// Merges each server record into the local soul with the same id; ids with no local soul
		/// are ignored.
		/// </summary>
		private void SetAllSouleSeverInfo(TALNEVEX.DragonSoulRecord record)
		{
			if (record == null)
			{
				return;
			}
			for (int i = 0; i < record.info.Count; i++)
			{
				for (int j = 0; j < SoulInfos.Count; j++)
				{
					if (SoulInfos[j].ID == record.info[i].id)
					{
						SoulInfos[j].SetSeverData(record.info[i]);
						break;
					}
				}
			}
		}

		private void UpdateSoulSeverInfo(TALNEVEX.DragonSoulInfo info)
		{
			if (info == null)
			{
				return;
			}
			for (int i = 0; i < SoulInfos.Count; i++)
			{
				if (SoulInfos[i].ID == info.id)
				{
					SoulInfos[i].SetSeverData(info);
					return;
				}
			}
		}

		private void InitSkillNameDic()
		{
			// Built once; duplicate hashes keep the first row and log an error for the rest.
			if (m_skillNameDic != null)
			{
				return;
			}
			m_skillNameDic = new Dictionary<uint, DragonSoulSkillList.RowData>();
			if (m_soulSkillListTab == null)
			{
				return;
			}
			uint hash = 0u;
			for (int i = 0; i < m_soulSkillListTab.Table.Length; i++)
			{
				hash = XSingleton<XCommon>.singleton.XHash(m_soulSkillListTab.Table[i].SkillScript);
				if (!m_skillNameDic.ContainsKey(hash))
				{
					m_skillNameDic.Add(hash, m_soulSkillListTab.Table[i]);
				}
				else
				{
					XSingleton<XDebug>.singleton.AddErrorLog(string.Format("skillName hash is repeated  name = {0}", m_soulSkillListTab.Table[i].SkillScript), null, null, null, null, null);
				}
			}
		}

		public DragonSoulSkillList.RowData GetSoulSkillInfo(uint skillHash)
		{
			InitSkillNameDic();
			if (m_skillNameDic == null)
			{
				return null;
			}
			if (m_skillNameDic.ContainsKey(skillHash))
			{
				return m_skillNameDic[skillHash];
			}
			return null;
		}

		public void ReqDragonSouleInfo()
		{
			// The reply is handled by ReqDragonSouleInfoBack.
			RpcC2G_GetDragonSoul rpc = new RpcC2G_GetDragonSoul();
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		public void ReqDragonSouleActiveOrLevelUp(DragonSoulReqEnum type)
		{
			RpcC2G_DragonSoulOperator rpc = new RpcC2G_DragonSoulOperator();
			// The request enum is passed by its integer value, so its values must line up with the
			// server operation enum.
			rpc.oArg.op = (TALNEVEX.DragonSoulOperation)XFastEnumIntEqualityComparer<DragonSoulReqEnum>.ToInt(type);
			rpc.oArg.id = (int)CurSoulId;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		public void ReqDragonSouleInfoBack(TALNEVEX.GetDragonSoulRes oRes)
		{
			// An invalid request is reported with this type's name; other errors show a tip; on
			// success the record is merged and the visible dialogs, main-interface button, skill
			// handler and red point are refreshed.
			if (oRes.error == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			if (oRes.error != TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
				return;
			}
			SetAllSouleSeverInfo(oRes.record);
			if (DlgBase<XDragonSpiritDlg, XDragonSpiritBehaviour>.singleton.IsVisible())
			{
				DlgBase<XDragonSpiritDlg, XDragonSpiritBehaviour>.singleton.FillAvatarIcon(true);
			}
			if (DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton.IsVisible())
			{
				DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton.SetDragonSoulBtn();
				if (DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton._dragonSoulSkillHandler != null && DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton._dragonSoulSkillHandler.IsVisible())
				{
					DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton._dragonSoulSkillHandler.RefreshUI();
				}
			}
			XSingleton<XGameSysMgr>.singleton.RecalculateRedPointState(XSysDefine.XSys_DragonSpirit, true);
		}

		public void ReqDragonSouleActiveOrLevelUpBackUp(DragonSoulReqEnum type, int id, TALNEVEX.DragonSoulOperatorRes oRes)
		{
			if (oRes.error == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			// A failed level-up is handled like success so the returned info is still merged; the
			// effect then plays with false.
			if (oRes.error != TALNEVEX.ErrorCode.ERR_SUCCESS && oRes.error != TALNEVEX.ErrorCode.ERR_DRAGONSOUL_LEVELUPFAILD)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
				return;
			}
			switch (type)
			{
				case DragonSoulReqEnum.Actived:
					UpdateSoulSeverInfo(oRes.info);
					if (DlgBase<XDragonSpiritDlg, XDragonSpiritBehaviour>.singleton.IsVisible())
					{
						DlgBase<XDragonSpiritDlg, XDragonSpiritBehaviour>.singleton.FillAvatarIcon(false);
						DlgBase<XDragonSpiritDlg, XDragonSpiritBehaviour>.singleton.RefreshUI();
					}
					break;
				case DragonSoulReqEnum.Used:
					// No soul data is merged for this operation; the dialog is only refreshed.
					if (DlgBase<XDragonSpiritDlg, XDragonSpiritBehaviour>.singleton.IsVisible())
					{
						DlgBase<XDragonSpiritDlg, XDragonSpiritBehaviour>.singleton.RefreshUI();
					}
					break;
				case DragonSoulReqEnum.LevelUp:
				case DragonSoulReqEnum.LevelUpMany:
					UpdateSoulSeverInfo(oRes.info);
					if (LevelUpHandler != null && LevelUpHandler.IsVisible())
					{
						LevelUpHandler.PlayFx(oRes.error != TALNEVEX.ErrorCode.ERR_DRAGONSOUL_LEVELUPFAILD);
					}
					break;
			}
		}

		/// <summary>
		/// For each soul, scans its skill rows in table order and stops at the first whose Level
		/// exceeds the history level, so each soul's rows are expected in level order. The first
		/// row whose unlock fields parse to 1 and 2 is added with its skill-list CD, or 1 when the
		/// script has no skill-list row; at most one entry per soul.
		/// </summary>
		public List<KeyValuePair<DragonSoulInfo, uint>> GetOpenSkillList()
		{
			DragonSoulInfo info;
			DragonSoulSkill.RowData skillRow;
			List<KeyValuePair<DragonSoulInfo, uint>> result = new List<KeyValuePair<DragonSoulInfo, uint>>();
			for (int i = 0; i < SoulInfos.Count; i++)
			{
				info = SoulInfos[i];
				if (info.HistoryMaxLevel >= 0u)
				{
					for (int j = 0; j < m_soulSkillTab.Table.Length; j++)
					{
						skillRow = m_soulSkillTab.Table[j];
						if (skillRow.ID == info.ID)
						{
							if (skillRow.Level > info.HistoryMaxLevel)
							{
								break;
							}
							// int.Parse throws on a non-numeric field, and the row needs at least
							// three fields.
							int unlockType = int.Parse(skillRow.UnLockedSkillOrItem[0]);
							int skillKind = int.Parse(skillRow.UnLockedSkillOrItem[2]);
							if (unlockType == 1 && skillKind == 2)
							{
								uint cd = 1u;
								uint hash = XSingleton<XCommon>.singleton.XHash(skillRow.UnLockedSkillOrItem[1]);
								DragonSoulSkillList.RowData skillInfo = GetSoulSkillInfo(hash);
								if (skillInfo != null)
								{
									cd = skillInfo.SkillCD;
								}
								result.Add(new KeyValuePair<DragonSoulInfo, uint>(info, cd));
								break;
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Takes the first skill row of UsedSoulId whose unlock fields parse to 1 and 2, ignoring
		/// level, and looks up its hashed script; a hash of 0 is treated as not found.
		/// </summary>
		private DragonSoulSkillList.RowData GetUsedSkillInfo()
		{
			uint hash = 0u;
			DragonSoulSkill.RowData skillRow = null;
			for (int i = 0; i < m_soulSkillTab.Table.Length; i++)
			{
				skillRow = m_soulSkillTab.Table[i];
				if (skillRow.ID == UsedSoulId)
				{
					int unlockType = int.Parse(skillRow.UnLockedSkillOrItem[0]);
					int skillKind = int.Parse(skillRow.UnLockedSkillOrItem[2]);
					if (unlockType == 1 && skillKind == 2)
					{
						hash = XSingleton<XCommon>.singleton.XHash(skillRow.UnLockedSkillOrItem[1]);
						break;
					}
				}
			}
			if (hash == 0u)
			{
				return null;
			}
			return GetSoulSkillInfo(hash);
		}

		public void ReqStartPlayDrgonSoulSkill()
		{
			if (m_isRequiring)
			{
				return;
			}
			// Only asks the server to switch outlook; the local effects run when OnPlaySkill is
			// called.
			RpcC2G_DragonSoulSkill rpc = new RpcC2G_DragonSoulSkill();
			rpc.oArg.type = TALNEVEX.OutLookStateType.OutLook_DragonSoulSkill;
			rpc.oArg.id = (int)UsedSoulId;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
			m_isRequiring = false;
		}

		public void ReqStopPlayDrgonSoulSkill()
		{
			// A stop is sent only while a skill is playing, and carries no soul id.
			if (m_isRequiring || !m_playingSkill)
			{
				return;
			}
			RpcC2G_DragonSoulSkill rpc = new RpcC2G_DragonSoulSkill();
			rpc.oArg.type = TALNEVEX.OutLookStateType.OutLook_Normal;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		/// <summary>
		/// Reports errors only; play state changes arrive through OnPlaySkill.
		/// </summary>
		public void OnPlayDragonSoulSkillBack(TALNEVEX.OutLookStateType type, TALNEVEX.DragonSoulSkillRes oRes)
		{
			m_isRequiring = false;
			if (oRes.error != TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
			}
		}

		/// <summary>
		/// Static entry that ignores non-player entities and logs then returns when the used soul
		/// has no playable skill.
		/// </summary>
		public static void OnPlaySkill(bool bPlaying, XEntity entity)
		{
			if (entity == null || !entity.IsPlayer)
			{
				return;
			}
			XDragonSpiritDocument doc = Doc;
			DragonSoulSkillList.RowData skillRow = doc.GetUsedSkillInfo();
			if (skillRow == null)
			{
				XSingleton<XDebug>.singleton.AddLog("cur skill is null!", null, null, null, null, null, XDebugColor.XDebug_None);
				return;
			}
			if (bPlaying)
			{
				doc.StartPlaySkill(skillRow, entity);
				return;
			}
			doc.StopPlaySkill(skillRow, entity);
		}

		/// <summary>
		/// Attaches the effect to entity.MoveObj, starts the bar with PrepareTime, then plays the
		/// start animation and music on the local player; each step is skipped when its string is
		/// empty, and music also pauses the BGM.
		/// </summary>
		public void StartPlaySkill(DragonSoulSkillList.RowData skillRow, XEntity entity)
		{
			if (m_playingSkill)
			{
				return;
			}
			m_playingSkill = true;
			if (skillRow.EffectPath != string.Empty)
			{
				m_skillFx = XSingleton<XFxMgr>.singleton.CreateFx(skillRow.EffectPath, null, true);
				m_skillFx.Play(entity.MoveObj, UnityEngine.Vector3.zero, UnityEngine.Vector3.one, 1f, false, false, "", 0f);
			}
			DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton.StarDragonSoulBar((float)skillRow.PrepareTime);
			if (skillRow.StartAction != string.Empty)
			{
				XSingleton<XEntityMgr>.singleton.Player.PlaySpecifiedAnimationGetLength(skillRow.StartAction);
			}
			if (skillRow.Music != string.Empty)
			{
				XSingleton<XAudioMgr>.singleton.PlaySound(XSingleton<XEntityMgr>.singleton.Player, AudioChannel.Skill, skillRow.Music);
				XSingleton<XAudioMgr>.singleton.PauseBGM();
			}
			// Locking freezes input and interrupts and disables navigation; StopPlaySkill undoes
			// both.
			if (IsLockMove)
			{
				XSingleton<XInput>.singleton.Freezed = false;
				XSingleton<XInput>.singleton.Freezed = true;
				if (entity != null && entity.Nav != null)
				{
					entity.Nav.Interrupt();
					entity.Nav.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Always clears the play flag, destroys the effect, unlocks movement and ends the bar; a
		/// null row skips only the sound step. When the skill handler is visible the soul info is
		/// requested again.
		/// </summary>
		public void StopPlaySkill(DragonSoulSkillList.RowData skillRow, XEntity entity)
		{
			m_playingSkill = false;
			// Same music check as StartPlaySkill, so BGM is resumed only for skills that paused
			// it.
			if (skillRow != null && skillRow.Music != string.Empty)
			{
				XSingleton<XAudioMgr>.singleton.StopSound(XSingleton<XEntityMgr>.singleton.Player, AudioChannel.Skill);
				XSingleton<XAudioMgr>.singleton.ResumeBGM();
			}
			if (m_skillFx != null)
			{
				XSingleton<XFxMgr>.singleton.DestroyFx(m_skillFx, true);
				m_skillFx = null;
			}
			if (IsLockMove)
			{
				XSingleton<XInput>.singleton.Freezed = false;
				if (entity != null && entity.Nav != null)
				{
					entity.Nav.Interrupt();
					entity.Nav.Enabled = true;
				}
			}
			DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton.EndDragonSoulBar();
			if (DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton.IsVisible() && DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton._dragonSoulSkillHandler != null && DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton._dragonSoulSkillHandler.IsVisible())
			{
				ReqDragonSouleInfo();
			}
		}

		private bool OnStopAnimation(XEventArgs args)
		{
			CancleDragonSoulSkill();
			return true;
		}

		/// <summary>
		/// Ends the bar at once but leaves the local stop to the server path; does nothing when no
		/// skill is playing.
		/// </summary>
		private void CancleDragonSoulSkill()
		{
			if (m_playingSkill)
			{
				DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton.EndDragonSoulBar();
				ReqStopPlayDrgonSoulSkill();
			}
		}
	}

	internal class DragonSoulData
	{
		public uint AttrId;
		public uint CurAttrValue;
		public uint NextAttrValue;

		/// <summary>
		/// Gain from current to next value, clamped so it never underflows: 100 to 150 gives 50,
		/// and a next value of 0 gives 0.
		/// </summary>
		public uint Dvalue
		{
			get
			{
				if (NextAttrValue <= CurAttrValue)
				{
					return 0u;
				}
				return NextAttrValue - CurAttrValue;
			}
		}
	}

	/// <summary>
	/// Static fields come from the config row in the constructor; level, lucky value and cooldown
	/// come from SetSeverData.
	/// </summary>
	internal class DragonSoulInfo
	{
		public uint ID;
		public uint OpenLevel;
		public string[] BubbleContent;
		public SeqListRef<uint> CostItem;
		public uint MaxLevel;
		public uint CurLevel;
		public uint HistoryMaxLevel;
		public uint HadLuckyValue;
		public uint CdTime;
		public string Name = string.Empty;

		public DragonSoulInfo(DragonSoulConfig.RowData row)
		{
			// A null row leaves defaults, ID 0 and an empty Name.
			if (row == null)
			{
				return;
			}
			ID = row.ID;
			Name = XSingleton<XStringTable>.singleton.GetString(row.Name);
			OpenLevel = row.OpenLevel;
			// Only the first BubbleContent string is used, split by the list separator.
			BubbleContent = XSingleton<XStringTable>.singleton.GetString(row.BubbleContent[0]).Split(XGlobalConfig.ListSeparator);
			CostItem = row.Cost;
			// Reads Doc and the player's BasicTypeID, so the document and player data must exist
			// when a soul is built.
			MaxLevel = XDragonSpiritDocument.Doc.GetSoulMaxLevel(ID, XSingleton<XAttributeMgr>.singleton.XPlayerData.BasicTypeID);
		}

		public void SetSeverData(TALNEVEX.DragonSoulInfo info)
		{
			CurLevel = info.level;
			HistoryMaxLevel = info.highlv;
			HadLuckyValue = info.luckyvalue;
			CdTime = info.cdtime;
		}

		/// <summary>
		/// False at max level. An active soul (history 1 or more) is true when its lucky value
		/// reaches the row's need, or else only when the bag holds every cost item of its
		/// history-level row; an inactive soul checks its activation cost instead. Example: a row
		/// needs 5 of an item and the bag holds 3, giving false.
		/// </summary>
		public bool IsHadRedPoint()
		{
			if (HistoryMaxLevel >= MaxLevel)
			{
				return false;
			}
			if (HistoryMaxLevel >= 1u)
			{
				DragonSoulLevelUp.RowData row = XDragonSpiritDocument.Doc.GetSoulLevelUpRow(ID, HistoryMaxLevel, XSingleton<XAttributeMgr>.singleton.XPlayerData.BasicTypeID);
				if (row == null)
				{
					return false;
				}
				if (HadLuckyValue >= row.UpgradeNeedLuckyValue)
				{
					return true;
				}
				for (int i = 0; i < row.CostItems.Count; i++)
				{
					ulong count = XBagDocument.BagDoc.GetItemCount((int)row.CostItems[i, 0]);
					if (row.CostItems[i, 1] > count)
					{
						return false;
					}
				}
			}
			else
			{
				for (int i = 0; i < CostItem.Count; i++)
				{
					uint count = (uint)XBagDocument.BagDoc.GetItemCount((int)CostItem[i, 0]);
					if (CostItem[i, 1] > count)
					{
						return false;
					}
				}
			}
			return true;
		}
	}
}
