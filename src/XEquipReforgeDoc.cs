/*
 * Keeps the client-side state for reforging an equipment item's random attributes. SelectEquip
 * chooses a bag item and builds the current rows from it. ReqEquipReforge then sends the request
 * with the slots flagged as locked. OnEquipReforgeBack either builds a preview list with
 * same-attribute bonuses and a power estimate (type 1) or rebuilds the current rows after the item
 * changes (type 2). The lock-slot lists, the two bonus dictionaries and the two row lists are
 * shared between these steps. They must be filled in the order the response handler calls them.
 */
using TALNEVEX;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UILib;
using UnityEngine;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XEquipReforgeDoc : XDocComponent
	{
		public override uint ID
		{
			get
			{
				return XEquipReforgeDoc.uuID;
			}
		}

		/// <summary>
		/// Resolves the document instance registered on the game's document host under uuID; it is
		/// null if none is registered.
		/// </summary>
		public static XEquipReforgeDoc Doc
		{
			get
			{
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XEquipReforgeDoc.uuID) as XEquipReforgeDoc;
			}
		}

		public int CanMaxLockNum
		{
			get
			{
				return this.m_canMaxLockNum;
			}
		}

		public ulong SelectUid
		{
			get
			{
				return this.m_selectUid;
			}
		}

		public List<EquipReforgeData> ReforgeDataList
		{
			get
			{
				return this.m_reforgeDataList;
			}
		}

		public List<EquipReforgeData> ReforgeTempDataList
		{
			get
			{
				return this.m_reforgeTempDataList;
			}
		}

		/// <summary>
		/// Queues the three reforge tables on the shared static loader and runs it, invoking the
		/// callback when loading completes; every lookup below reads these static tables.
		/// </summary>
		public static void Execute(OnLoadedCallback callback = null)
		{
			XEquipReforgeDoc.AsyncLoader.AddTask("Table/EquipAttributeColor", XEquipReforgeDoc.m_equipAttrColorTab, false);
			XEquipReforgeDoc.AsyncLoader.AddTask("Table/EquipReforge", XEquipReforgeDoc.m_equipReforgeTab, false);
			XEquipReforgeDoc.AsyncLoader.AddTask("Table/EquipAttributeShow", XEquipReforgeDoc.m_equipAttrShowTab, false);
			XEquipReforgeDoc.AsyncLoader.Execute(callback);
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

		protected override void OnReconnected(XReconnectedEventArgs arg)
		{
		}

		public override void OnEnterSceneFinally()
		{
			base.OnEnterSceneFinally();
		}

		/// <summary>
		/// Lock slots are built from the current rows' IsLock flags at send time and are attached
		/// only for a Reforge request.
		/// </summary>
		public void ReqEquipReforge(ulong uid, EquipReforgeReqType reqType)
		{
			RpcC2G_EquipReforge rpcC2G_EquipReforge = new RpcC2G_EquipReforge();
			rpcC2G_EquipReforge.oArg.equipUid = uid;
			rpcC2G_EquipReforge.oArg.opType = (uint)XFastEnumIntEqualityComparer<EquipReforgeReqType>.ToInt(reqType);
			if (reqType == EquipReforgeReqType.Reforge)
			{
				rpcC2G_EquipReforge.oArg.luckIndex.AddRange(this.GetLockSlots());
			}
			XSingleton<XClientNetwork>.singleton.Send(rpcC2G_EquipReforge);
		}

		/// <summary>
		/// Handles the server reply: an invalid request or any other error stops here, so no list
		/// is touched.
		/// </summary>
		public void OnEquipReforgeBack(uint type, EquipReforgeRes oRes)
		{
			if (oRes.errorCode == ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			if (oRes.errorCode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorCode, "fece00");
				return;
			}
			// The order matters here. Locked rows are marked effected, and m_lockSlots is rebuilt
			// for IsLocked. The bonus dictionaries are then filled before SetTempReforgeData reads
			// them, and the power estimate comes last because it sums the freshly built preview
			// list.
			if (type == 1U)
			{
				this.SetLockEffect();
				this.GetLockSlots();
				this.SetTheSameAttrAddPercentTemp(oRes.authenticAttr);
				this.SetTempReforgeData(oRes.authenticAttr);
				this.SetTempPPT(oRes.authenticAttr.attrs.Count);
			}
			else if (type == 2U)
			{
				// The preview is dropped. Effected locks are captured before SetReforgeData,
				// because that method sets IsLock only for slots found in m_effectedLockSlots.
				this.m_reforgeTempDataList.Clear();
				XItem itemByUID = XBagDocument.BagDoc.GetItemByUID(this.m_selectUid);
				if (itemByUID != null && itemByUID.Type == ItemType.EQUIP)
				{
					XEquipItem equip = itemByUID as XEquipItem;
					this.SetEffectedLockSlots();
					this.SetReforgeData(equip);
				}
			}
			// An open replace dialog gets an effect played (right side for type 1, left
			// otherwise); otherwise the dialog is opened.
			if (DlgBase<XEquipReforgeReplaceDlg, XequipReforgeReplaceBehaviour>.singleton.IsVisible())
			{
				if (type == 1U)
				{
					DlgBase<XEquipReforgeReplaceDlg, XequipReforgeReplaceBehaviour>.singleton.PlayRightFx();
				}
				else
				{
					DlgBase<XEquipReforgeReplaceDlg, XequipReforgeReplaceBehaviour>.singleton.PlayLeftFx();
				}
			}
			else
			{
				DlgBase<XEquipReforgeReplaceDlg, XequipReforgeReplaceBehaviour>.singleton.SetVisible(true, true);
			}
		}

		public SeqList<int> TheSameAttrAddPercentTab
		{
			get
			{
				return XSingleton<XGlobalConfig>.singleton.GetSequenceList("EquipReforgeTheSameAttrAddPercent", true);
			}
		}

		public int TheSameNum
		{
			get
			{
				return XSingleton<XGlobalConfig>.singleton.GetInt("EquipReforgeTheSameAttrAddPercentNum");
			}
		}

		/// <summary>
		/// num is the configured repeat count; addNum is column 1 of the table's last row, or 0 if
		/// the table is empty.
		/// </summary>
		public void GetTheSameAttrInfo(out int num, out int addNum)
		{
			num = this.TheSameNum;
			addNum = 0;
			SeqList<int> theSameAttrAddPercentTab = this.TheSameAttrAddPercentTab;
			if (theSameAttrAddPercentTab.Count != 0)
			{
				addNum = theSameAttrAddPercentTab[theSameAttrAddPercentTab.Count - 1, 1];
			}
		}

		/// <summary>
		/// Builds the lead-in string followed by each possible reforge attribute name,
		/// space-separated; it returns empty if the selected item or its show row is missing.
		/// </summary>
		public string GetMaybeCanReforgeAttrs()
		{
			XItem itemByUID = XBagDocument.BagDoc.GetItemByUID(this.SelectUid);
			if (itemByUID == null)
			{
				return string.Empty;
			}
			EquipAttributeShow.RowData byEquipID = XEquipReforgeDoc.m_equipAttrShowTab.GetByEquipID((uint)itemByUID.itemID);
			if (byEquipID == null)
			{
				return string.Empty;
			}
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(XSingleton<XStringTable>.singleton.GetString("EquipReforgeMayGetAttrs"));
			for (int i = 0; i < byEquipID.ReforgeAttribute.Length; i++)
			{
				stringBuilder.Append(XAttributeCommon.GetAttrStr((int)byEquipID.ReforgeAttribute[i]));
				stringBuilder.Append(" ");
			}
			return stringBuilder.ToString();
		}

		public string GetAttrColor(uint quality)
		{
			EquipAttributeColor.RowData byQualityID = XEquipReforgeDoc.m_equipAttrColorTab.GetByQualityID(quality);
			if (byQualityID != null)
			{
				return byQualityID.Color;
			}
			// Fallback colour string used when the quality has no row.
			return "ffffff";
		}

		public string GetAttrColorName(uint quality)
		{
			EquipAttributeColor.RowData byQualityID = XEquipReforgeDoc.m_equipAttrColorTab.GetByQualityID(quality);
			if (byQualityID != null)
			{
				return byQualityID.ColorName;
			}
			return string.Empty;
		}

		/// <summary>
		/// True if any reforge table row has this equipment id, regardless of its lock range.
		/// </summary>
		public bool IsCanReforge(int itemId)
		{
			for (int i = 0; i < XEquipReforgeDoc.m_equipReforgeTab.Table.Length; i++)
			{
				if ((long)((ulong)XEquipReforgeDoc.m_equipReforgeTab.Table[i].EquipID) == (long)itemId)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// A uid of 0 means the currently selected equipment. The cost row is chosen by how many
		/// current rows are flagged locked, so the cost changes as locks are toggled. A missing
		/// item or row yields a default value.
		/// </summary>
		public SeqListRef<uint> GetNeedItem(ulong uid = 0UL)
		{
			if (uid == 0UL)
			{
				uid = this.m_selectUid;
			}
			XItem itemByUID = XBagDocument.BagDoc.GetItemByUID(uid);
			if (itemByUID == null)
			{
				XSingleton<XDebug>.singleton.AddErrorLog("not find uid : ", uid.ToString(), null, null, null, null);
				return default(SeqListRef<uint>);
			}
			int lockSlotsCount = this.GetLockSlotsCount();
			EquipReforge.RowData equipReforgeRow = this.GetEquipReforgeRow(itemByUID.itemID, lockSlotsCount);
			if (equipReforgeRow != null)
			{
				return equipReforgeRow.CostInfo;
			}
			return default(SeqListRef<uint>);
		}

		/// <summary>
		/// Returns the first row for the item whose LockNum range includes lockNum inclusively. For
		/// example, with ranges [0,1] and [2,3], a lockNum of 2 picks the second row. It returns
		/// null if none match.
		/// </summary>
		public EquipReforge.RowData GetEquipReforgeRow(int itemID, int lockNum)
		{
			EquipReforge.RowData result = null;
			for (int i = 0; i < XEquipReforgeDoc.m_equipReforgeTab.Table.Length; i++)
			{
				EquipReforge.RowData rowData = XEquipReforgeDoc.m_equipReforgeTab.Table[i];
				if ((long)((ulong)rowData.EquipID) == (long)itemID && (long)((ulong)rowData.LockNum[0]) <= (long)lockNum && (long)((ulong)rowData.LockNum[1]) >= (long)lockNum)
				{
					result = rowData;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Ignores non-equipment, unconfigured or non-reforgeable items (the last case shows a tip)
		/// and leaves the previous selection untouched.
		/// </summary>
		public void SelectEquip(ulong uid)
		{
			XItem itemByUID = XBagDocument.BagDoc.GetItemByUID(uid);
			if (itemByUID == null || itemByUID.Type != ItemType.EQUIP)
			{
				return;
			}
			EquipList.RowData equipConf = XBagDocument.GetEquipConf(itemByUID.itemID);
			if (equipConf == null)
			{
				return;
			}
			if (!this.IsCanReforge(itemByUID.itemID))
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(XSingleton<XStringTable>.singleton.GetString("CanNotReforge"), "fece00");
				return;
			}
			this.m_selectUid = uid;
			this.GetCanMaxLockCount(itemByUID.itemID);
			XEquipItem xequipItem = itemByUID as XEquipItem;
			// Clearing effected locks first makes SetReforgeData build every row of the newly
			// selected item as unlocked.
			this.m_effectedLockSlots.Clear();
			this.GetLockSlots();
			this.SetReforgeData(xequipItem);
			// Data is prepared even when the item dialog is hidden; only the UI refresh is
			// skipped.
			if (!DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton.IsVisible())
			{
				return;
			}
			// An already visible reforge panel is refreshed in place; otherwise it is shown as the
			// right popup view.
			if (this.Handler != null && this.Handler.IsVisible())
			{
				this.Handler.Refresh();
			}
			else
			{
				DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton.ShowRightPopView(DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipReforgeHandler);
			}
			if (DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipHandler != null)
			{
				DlgBase<ItemSystemDlg, TabDlgBehaviour>.singleton._equipHandler.SelectEquip(uid);
			}
		}

		/// <summary>
		/// Sets the confirm tip value to false and stores 0 in the options document.
		/// </summary>
		public void ResetSetting()
		{
			DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.ForceSetTipsValue(XTempTipDefine.OD_REFORGE_COMFIRM, false);
			XDocuments.GetSpecificDocument<XOptionsDocument>(XOptionsDocument.uuID).SetValue(XOptionsDefine.OD_NO_REFORGE_CONFIRM, 0, true);
		}

		/// <summary>
		/// Builds preview rows from the server's attribute list, skipping entries of type 4. Slot
		/// keeps the index in the full list, while num counts only kept rows. Max values use the
		/// lock-count-0 reforge row.
		/// </summary>
		private void SetTempReforgeData(ItemAuthentic data)
		{
			this.m_reforgeTempDataList.Clear();
			if (data == null)
			{
				return;
			}
			XItem itemByUID = XBagDocument.BagDoc.GetItemByUID(this.SelectUid);
			if (itemByUID == null)
			{
				return;
			}
			EquipReforge.RowData equipReforgeRow = this.GetEquipReforgeRow(itemByUID.itemID, 0);
			int num = 0;
			for (int i = 0; i < data.attrs.Count; i++)
			{
				AuthenticAttr authenticAttr = data.attrs[i];
				if (authenticAttr.type != 4U)
				{
					EquipReforgeData equipReforgeData = new EquipReforgeData();
					equipReforgeData.Slot = (uint)i;
					equipReforgeData.AttrId = authenticAttr.num1;
					equipReforgeData.AttrValue = authenticAttr.num2;
					equipReforgeData.Quality = authenticAttr.quality;
					if (this.m_tempAddPercentsDic.ContainsKey(authenticAttr.num1))
					{
						equipReforgeData.AddQuality = this.m_tempAddPercentsDic[authenticAttr.num1];
					}
					else
					{
						equipReforgeData.AddQuality = 0U;
					}
					equipReforgeData.Color = this.GetAttrColor(equipReforgeData.Quality);
					equipReforgeData.MaxValue = this.GetMaxValue((int)authenticAttr.num1, equipReforgeRow);
					equipReforgeData.AddPercent = (float)this.GetTempTheSameAttrAddPercent(equipReforgeData.AttrId);
					equipReforgeData.IsLock = this.IsLocked(num);
					equipReforgeData.Type = authenticAttr.type;
					this.m_reforgeTempDataList.Add(equipReforgeData);
					num++;
				}
			}
		}

		/// <summary>
		/// Counts occurrences of each attribute id, ignoring type-4 entries, and keeps only ids
		/// whose count equals TheSameNum. For those ids it records the lowest quality among their
		/// entries and then looks up the bonus percent. For example, with TheSameNum 2, ids [5,5,7]
		/// and qualities 3 and 2 on id 5: id 5 gets quality 2 and the table percent for quality 2,
		/// and id 7 gets 0.
		/// </summary>
		private void SetTheSameAttrAddPercentTemp(ItemAuthentic data)
		{
			uint num = 0U;
			Dictionary<uint, uint> dictionary = new Dictionary<uint, uint>();
			for (int i = 0; i < data.attrs.Count; i++)
			{
				AuthenticAttr authenticAttr = data.attrs[i];
				if (!dictionary.ContainsKey(authenticAttr.num1))
				{
					num = 0U;
					// The scan starts at i because this is the first time this id is met, so
					// earlier entries cannot share it.
					for (int j = i; j < data.attrs.Count; j++)
					{
						AuthenticAttr authenticAttr2 = data.attrs[j];
						if (authenticAttr2.type != 4U && authenticAttr2.num1 == authenticAttr.num1)
						{
							num += 1U;
						}
					}
					dictionary.Add(authenticAttr.num1, num);
				}
			}
			this.m_tempAddPercentsDic.Clear();
			using (Dictionary<uint, uint>.Enumerator enumerator = dictionary.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					KeyValuePair<uint, uint> keyValuePair = enumerator.Current;
					if (this.IsCanAddPercent(keyValuePair.Value))
					{
						// uint.MaxValue seeds a minimum search over the qualities below.
						this.m_tempAddPercentsDic.Add(keyValuePair.Key, uint.MaxValue);
					}
				}
			}
			for (int k = 0; k < data.attrs.Count; k++)
			{
				AuthenticAttr authenticAttr3 = data.attrs[k];
				if (this.m_tempAddPercentsDic.ContainsKey(authenticAttr3.num1))
				{
					if (this.m_tempAddPercentsDic[authenticAttr3.num1] > authenticAttr3.quality)
					{
						this.m_tempAddPercentsDic[authenticAttr3.num1] = authenticAttr3.quality;
					}
					// The sentinel is reset to 0 if no smaller quality replaced it.
					if (this.m_tempAddPercentsDic[authenticAttr3.num1] == uint.MaxValue)
					{
						this.m_tempAddPercentsDic[authenticAttr3.num1] = 0U;
					}
				}
			}
			this.m_theSameAttrAddPencentTempDic.Clear();
			if (dictionary.Count > 0)
			{
				foreach (uint key in dictionary.Keys)
				{
					uint num2 = 0U;
					uint num3 = dictionary[key];
					if (this.m_tempAddPercentsDic.ContainsKey(key))
					{
						num2 = this.m_tempAddPercentsDic[key];
					}
					num = this.GetAddPercentFromTab(num3, num2);
					this.m_theSameAttrAddPencentTempDic.Add(key, num);
				}
			}
			dictionary.Clear();
		}

		/// <summary>
		/// Uses the reforge row's upper random power bound; returns 0 without a row or player
		/// attribute data.
		/// </summary>
		private uint GetMaxValue(int attrId, EquipReforge.RowData row)
		{
			if (row == null || XSingleton<XAttributeMgr>.singleton.XPlayerData == null)
			{
				return 0U;
			}
			return XSingleton<XPowerPointCalculator>.singleton.GetAttrValue(attrId, 0, row.RandomPowerInterval[1]);
		}

		private uint GetTempTheSameAttrAddPercent(uint attrId)
		{
			if (this.m_theSameAttrAddPencentTempDic.ContainsKey(attrId))
			{
				return this.m_theSameAttrAddPencentTempDic[attrId];
			}
			return 0U;
		}

		public ulong TempPPT
		{
			get
			{
				return this.m_tempPPT;
			}
		}

		/// <summary>
		/// Sums the preview rows' power plus the equipment's base-attribute bonus for attrCount
		/// attributes, truncating the double to ulong. It stays 0 if the item, equipment config or
		/// player data is missing.
		/// </summary>
		private void SetTempPPT(int attrCount)
		{
			this.m_tempPPT = 0UL;
			XItem itemByUID = XBagDocument.BagDoc.GetItemByUID(this.SelectUid);
			if (itemByUID == null)
			{
				return;
			}
			if (!(itemByUID is XEquipItem))
			{
				return;
			}
			EquipList.RowData equipConf = XBagDocument.GetEquipConf(itemByUID.itemID);
			if (equipConf == null)
			{
				return;
			}
			XAttributes xplayerData = XSingleton<XAttributeMgr>.singleton.XPlayerData;
			if (xplayerData == null)
			{
				return;
			}
			XEquipItem xequipItem = itemByUID as XEquipItem;
			double num = 0.0;
			for (int i = 0; i < this.m_reforgeTempDataList.Count; i++)
			{
				num += this.GetSinglePPT(this.m_reforgeTempDataList[i], xplayerData, xequipItem.changeAttr);
			}
			num += this.GetBaseAttrAddPPT(xplayerData, equipConf, xequipItem.changeAttr, attrCount);
			this.m_tempPPT = (ulong)num;
		}

		/// <summary>
		/// Types 1 and 2 scale the value by the bonus. For example, AttrValue 200 with AddPercent
		/// 10 gives 220. Type 3 matches the base attribute whose id plus 1000 equals AttrId and
		/// takes AttrValue percent of its value. For example, 5 percent of 400 with no bonus gives
		/// 20. Any other type contributes 0.
		/// </summary>
		private double GetSinglePPT(EquipReforgeData data, XAttributes attr, List<XItemChangeAttr> baseAttr)
		{
			double result = 0.0;
			if (data.Type == 1U || data.Type == 2U)
			{
				result = XSingleton<XPowerPointCalculator>.singleton.GetPPT(data.AttrId, (100f + data.AddPercent) * (float)data.AttrValue / 100.0, attr, -1);
			}
			else if (data.Type == 3U)
			{
				for (int i = 0; i < baseAttr.Count; i++)
				{
					if (baseAttr[i].AttrID + 1000U == data.AttrId)
					{
						result = XSingleton<XPowerPointCalculator>.singleton.GetPPT(baseAttr[i].AttrID, (100f + data.AddPercent) * (float)data.AttrValue / 100.0 * baseAttr[i].AttrValue / 100.0, attr, -1);
						break;
					}
				}
			}
			else
			{
				result = 0.0;
			}
			return result;
		}

		/// <summary>
		/// Finds the AttributesAdd row whose first column equals attrCount and applies its percent
		/// to every base attribute. For example, 10 percent of a base value of 300 gives 30. If
		/// there is no match or the percent is 0, the result is 0.
		/// </summary>
		private double GetBaseAttrAddPPT(XAttributes attr, EquipList.RowData equipRow, List<XItemChangeAttr> baseAttr, int attrCount)
		{
			double result = 0.0;
			if (equipRow == null)
			{
				return result;
			}
			uint num = 0U;
			for (int i = 0; i < equipRow.AttributesAdd.count; i++)
			{
				if ((long)((ulong)equipRow.AttributesAdd[i, 0]) == (long)attrCount)
				{
					num = equipRow.AttributesAdd[i, 1];
					break;
				}
			}
			if (num == 0U)
			{
				return result;
			}
			for (int j = 0; j < baseAttr.Count; j++)
			{
				result += XSingleton<XPowerPointCalculator>.singleton.GetPPT(baseAttr[j].AttrID, (double)baseAttr[j].AttrValue * (double)num / 100.0, attr, -1);
			}
			return result;
		}

		/// <summary>
		/// Rebuilds current rows from the item's random attributes, skipping type 4. IsLock is
		/// taken from the effected lock set by kept-row position.
		/// </summary>
		private void SetReforgeData(XEquipItem equip)
		{
			if (equip == null)
			{
				return;
			}
			int num = 0;
			this.m_reforgeDataList.Clear();
			EquipReforge.RowData equipReforgeRow = this.GetEquipReforgeRow(equip.itemID, 0);
			for (int i = 0; i < equip.authenticInfo.RandAttr.Count; i++)
			{
				XAuthenticTuple xauthenticTuple = equip.authenticInfo.RandAttr[i];
				if (xauthenticTuple.Type != 4U)
				{
					EquipReforgeData equipReforgeData = new EquipReforgeData();
					equipReforgeData.Slot = (uint)i;
					equipReforgeData.AttrId = xauthenticTuple.AttrId;
					equipReforgeData.AddPercent = (float)xauthenticTuple.AddPercent;
					equipReforgeData.AttrValue = xauthenticTuple.AttrValue;
					equipReforgeData.Quality = xauthenticTuple.Quality;
					equipReforgeData.Color = xauthenticTuple.Color;
					equipReforgeData.AddQuality = xauthenticTuple.AddQuality;
					equipReforgeData.MaxValue = this.GetMaxValue((int)xauthenticTuple.AttrId, equipReforgeRow);
					equipReforgeData.IsLock = this.LockIsEffected(num);
					this.m_reforgeDataList.Add(equipReforgeData);
					num++;
				}
			}
		}

		/// <summary>
		/// Returns column 1 of the first table row whose column 0 equals quality, but only when
		/// theSameNum equals the configured count; otherwise it returns 0.
		/// </summary>
		public uint GetAddPercentFromTab(uint theSameNum, uint quality)
		{
			int num = 0;
			long theSameNum2 = (long)this.TheSameNum;
			SeqList<int> theSameAttrAddPercentTab = this.TheSameAttrAddPercentTab;
			for (int i = 0; i < theSameAttrAddPercentTab.Count; i++)
			{
				if ((long)((ulong)theSameNum) == theSameNum2 && (long)((ulong)quality) == (long)theSameAttrAddPercentTab[i, 0])
				{
					num = theSameAttrAddPercentTab[i, 1];
					break;
				}
			}
			return (uint)num;
		}

		public bool IsCanAddPercent(uint theSameNum)
		{
			return (long)this.TheSameNum == (long)theSameNum;
		}

		/// <summary>
		/// Refills the shared m_lockSlots from the rows' IsLock flags and returns that same list,
		/// so callers see later refills.
		/// </summary>
		private List<uint> GetLockSlots()
		{
			this.m_lockSlots.Clear();
			for (int i = 0; i < this.m_reforgeDataList.Count; i++)
			{
				if (this.m_reforgeDataList[i].IsLock)
				{
					this.m_lockSlots.Add(this.m_reforgeDataList[i].Slot);
				}
			}
			return this.m_lockSlots;
		}

		private bool IsLocked(int slot)
		{
			for (int i = 0; i < this.m_lockSlots.Count; i++)
			{
				if ((long)((ulong)this.m_lockSlots[i]) == (long)slot)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Keeps only slots that are both locked and already effected by a reforge; type-2 replies
		/// rely on this to carry locks over.
		/// </summary>
		private void SetEffectedLockSlots()
		{
			this.m_effectedLockSlots.Clear();
			for (int i = 0; i < this.m_reforgeDataList.Count; i++)
			{
				if (this.m_reforgeDataList[i].IsLock && this.m_reforgeDataList[i].LockIsEffected)
				{
					this.m_effectedLockSlots.Add(this.m_reforgeDataList[i].Slot);
				}
			}
		}

		private bool LockIsEffected(int slot)
		{
			return this.m_effectedLockSlots.Contains((uint)slot);
		}

		/// <summary>
		/// Marks every currently locked row as effected; the rows' IsLock flags themselves are left
		/// unchanged.
		/// </summary>
		private void SetLockEffect()
		{
			for (int i = 0; i < this.m_reforgeDataList.Count; i++)
			{
				if (this.m_reforgeDataList[i].IsLock)
				{
					this.m_reforgeDataList[i].LockIsEffected = true;
				}
			}
		}

		public int GetLockSlotsCount()
		{
			int num = 0;
			for (int i = 0; i < this.m_reforgeDataList.Count; i++)
			{
				if (this.m_reforgeDataList[i].IsLock)
				{
					num++;
				}
			}
			return num;
		}

		/// <summary>
		/// Takes the largest LockNum upper bound among the item's rows, or -1 if the item has none.
		/// </summary>
		private void GetCanMaxLockCount(int itemId)
		{
			this.m_canMaxLockNum = -1;
			for (int i = 0; i < XEquipReforgeDoc.m_equipReforgeTab.Table.Length; i++)
			{
				EquipReforge.RowData rowData = XEquipReforgeDoc.m_equipReforgeTab.Table[i];
				if ((long)((ulong)rowData.EquipID) == (long)itemId && (long)((ulong)rowData.LockNum[1]) > (long)this.m_canMaxLockNum)
				{
					this.m_canMaxLockNum = (int)rowData.LockNum[1];
				}
			}
		}

		public XEquipReforgeHandler Handler;

		/// <summary>
		/// Hash of the type name, used as this document's component id.
		/// </summary>
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XEquipReforgeDoc");

		private ulong m_selectUid;

		private int m_canMaxLockNum;

		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		private ulong m_tempPPT;

		/// <summary>
		/// Slot values of rows flagged locked when GetLockSlots last ran.
		/// </summary>
		private List<uint> m_lockSlots = new List<uint>();

		/// <summary>
		/// Slots whose lock survived into the next rebuild of current rows.
		/// </summary>
		private List<uint> m_effectedLockSlots = new List<uint>();

		/// <summary>
		/// Attribute id to lowest quality, only for ids repeated exactly TheSameNum times in the
		/// last preview.
		/// </summary>
		private Dictionary<uint, uint> m_tempAddPercentsDic = new Dictionary<uint, uint>();

		/// <summary>
		/// Attribute id to bonus percent for the last preview; ids absent here read as 0.
		/// </summary>
		private Dictionary<uint, uint> m_theSameAttrAddPencentTempDic = new Dictionary<uint, uint>();

		/// <summary>
		/// Rows for the equipment's current attributes.
		/// </summary>
		private List<EquipReforgeData> m_reforgeDataList = new List<EquipReforgeData>();

		/// <summary>
		/// Preview rows from the last type-1 reply, cleared by a type-2 reply.
		/// </summary>
		private List<EquipReforgeData> m_reforgeTempDataList = new List<EquipReforgeData>();

		/// <summary>
		/// Static tables, shared by all instances and filled by Execute.
		/// </summary>
		private static EquipAttributeColor m_equipAttrColorTab = new EquipAttributeColor();

		private static EquipReforge m_equipReforgeTab = new EquipReforge();

		private static EquipAttributeShow m_equipAttrShowTab = new EquipAttributeShow();
	}
}
