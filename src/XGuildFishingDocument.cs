/*
 * Runs guild hall fishing for the local player and plays fishing animations for other guild
 * members seen fishing. The local player's cycle is a timer chain in OnFishingStateChange: GET,
 * CAST, WAIT, then WAITSERVER, where it halts until FishingInfoRemoveAndLeave or OnReconnected
 * advances it to PULL, which sends the next Join request. Server GuildFishInfo updates enter
 * through OnFishingResultGet and are routed by UpdateType. They maintain the fisher cache,
 * per-role animation states with their timer tokens, and the buff queue that GuildFishingDlg
 * reads. Bag add and remove events refresh the dialog, collect the catch and can resume a paused
 * cycle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TALNEVEX;
using UILib;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
	internal class XGuildFishingDocument : XDocComponent
	{
		/// <summary>
		/// Hash of "GuildFishingDocument", used to look this document up through XDocuments.
		/// </summary>
		public override uint ID
		{
			get
			{
				return XGuildFishingDocument.uuID;
			}
		}

		public FishInfo FishInfoTable
		{
			get
			{
				return XGuildFishingDocument._fishInfo;
			}
		}

		public GuildRandomFish GuildRandomFishTable
		{
			get
			{
				return XGuildFishingDocument._guildRandomFishInfo;
			}
		}

		public List<ItemBrief> FishList
		{
			get
			{
				return this._fishList;
			}
		}

		public uint TimerToken
		{
			get
			{
				return this._fishingStageTimerToken;
			}
		}

		/// <summary>
		/// Timer callback that animates another fishing role; o is the XRole passed to SetTimer.
		/// Each call plays the clip for the stored state, advances the state and reschedules itself
		/// for the clip length. The order is IDLE, CAST, WAIT (repeating), and then PULL, SUC and
		/// SUCEND once FishingInfoRemoveAndLeave sets PULL. A role missing from
		/// playerInFishingInfos ends the chain.
		/// </summary>
		private void OtherPlayerAnimation(object o = null)
		{
			// Every enum value sets num below, so 5 seconds is kept only for a stored state that
			// matches no case.
			float num = 5f;
			XRole xrole = o as XRole;
			if (xrole == null)
			{
				return;
			}
			if (!this.playerInFishingInfos.ContainsKey(xrole.ID))
			{
				return;
			}
			switch (this.playerInFishingInfos[xrole.ID])
			{
			case XGuildFishingDocument.GuildFishingState.FISHING_IDLE:
				this.playerInFishingInfos[xrole.ID] = XGuildFishingDocument.GuildFishingState.FISHING_CAST;
				num = xrole.PlaySpecifiedAnimationGetLength(xrole.Present.PresentLib.FishingIdle);
				// A negative clip length returns without rescheduling, which stops this role's
				// chain with its state already advanced.
				if (num < 0f)
				{
					return;
				}
				xrole.Equipment.PlayFishingRodAnimation(this._fishingRodPresentation.FishingIdle);
				// The idle step always waits a fixed 2 seconds before casting, whatever the idle
				// clip length.
				num = 2f;
				break;
			case XGuildFishingDocument.GuildFishingState.FISHING_CAST:
				this.playerInFishingInfos[xrole.ID] = XGuildFishingDocument.GuildFishingState.FISHING_WAIT;
				num = xrole.PlaySpecifiedAnimationGetLength(xrole.Present.PresentLib.FishingCast);
				if (num < 0f)
				{
					return;
				}
				xrole.Equipment.PlayFishingRodAnimation(this._fishingRodPresentation.FishingCast);
				break;
			case XGuildFishingDocument.GuildFishingState.FISHING_WAIT:
				// WAIT leaves the state unchanged, so the wait clip replays until a Remove update
				// switches the role to PULL.
				num = xrole.PlaySpecifiedAnimationGetLength(xrole.Present.PresentLib.FishingWait);
				if (num < 0f)
				{
					return;
				}
				xrole.Equipment.PlayFishingRodAnimation(this._fishingRodPresentation.FishingWait);
				break;
			case XGuildFishingDocument.GuildFishingState.FISHING_PULL:
				this.playerInFishingInfos[xrole.ID] = XGuildFishingDocument.GuildFishingState.FISHING_SUC;
				num = xrole.PlaySpecifiedAnimationGetLength(xrole.Present.PresentLib.FishingPull);
				if (num < 0f)
				{
					return;
				}
				xrole.Equipment.PlayFishingRodAnimation(this._fishingRodPresentation.FishingPull);
				break;
			case XGuildFishingDocument.GuildFishingState.FISHING_SUC:
				this.playerInFishingInfos[xrole.ID] = XGuildFishingDocument.GuildFishingState.FISHING_SUCEND;
				num = xrole.PlaySpecifiedAnimationGetLength(xrole.Present.PresentLib.FishingWin);
				if (num < 0f)
				{
					return;
				}
				xrole.Equipment.PlayFishingRodAnimation(this._fishingRodPresentation.FishingWin);
				break;
			case XGuildFishingDocument.GuildFishingState.FISHING_SUCEND:
				num = xrole.PlaySpecifiedAnimationGetLength(xrole.Present.PresentLib.FishingIdle);
				if (num < 0f)
				{
					return;
				}
				xrole.Equipment.PlayFishingRodAnimation(this._fishingRodPresentation.FishingIdle);
				// The entry is removed, but the timer set below still fires once; that call
				// returns at the ContainsKey check, ending the chain.
				this.playerInFishingInfos.Remove(xrole.ID);
				break;
			}
			if (num > 0f)
			{
				// Storing the newest token lets FishingInfoAdd and FishingInfoRemoveAndLeave kill
				// the pending step before starting a new chain.
				this.animTimeDict[xrole.ID] = XSingleton<XTimerMgr>.singleton.SetTimer(num, new XTimerMgr.ElapsedEventHandler(this.OtherPlayerAnimation), o);
			}
		}

		/// <summary>
		/// Set from the server's remaintime when the local player is added, and reset to 0 when the
		/// local player is removed.
		/// </summary>
		public float CurrentFishingEndTime
		{
			get
			{
				return this.currentFishingEndTime;
			}
			set
			{
				this.currentFishingEndTime = value;
			}
		}

		/// <summary>
		/// Starts at 1 and is set to 1, never 0, when the local player is removed. It takes the
		/// server's remaintime on add.
		/// </summary>
		public float FishingNeedTime
		{
			get
			{
				return this.fishingNeedTime;
			}
			set
			{
				this.fishingNeedTime = value;
			}
		}

		/// <summary>
		/// Replaced wholesale by an UpdateAll message, otherwise edited one fisher at a time by Add
		/// and Remove messages.
		/// </summary>
		public List<GuildFishData> CacheFishersDataList
		{
			get
			{
				return this.cacheFishersDataList;
			}
			set
			{
				this.cacheFishersDataList = value;
			}
		}

		/// <summary>
		/// The setter replaces the static table, so every instance sees the change.
		/// </summary>
		public GuildFishShow GuildFishShow
		{
			get
			{
				return XGuildFishingDocument.guildFishShow;
			}
			set
			{
				XGuildFishingDocument.guildFishShow = value;
			}
		}

		public GuildFishInfo SelfGuildFishInfo
		{
			get
			{
				return this.selfGuildFishInfo;
			}
			set
			{
				this.selfGuildFishInfo = value;
			}
		}

		public List<GuildFishInfo> GuildInfos
		{
			get
			{
				return this.guildInfos;
			}
			set
			{
				this.guildInfos = value;
			}
		}

		public bool IsFirstCast
		{
			get
			{
				return this.m_isFirstCast;
			}
			set
			{
				this.m_isFirstCast = value;
			}
		}

		public Dictionary<ulong, uint> AnimTimeDict
		{
			get
			{
				return this.animTimeDict;
			}
			set
			{
				this.animTimeDict = value;
			}
		}

		public List<BuffData> GuildFishBuffDatasList
		{
			get
			{
				return this.guildFishBuffDatasList;
			}
			set
			{
				this.guildFishBuffDatasList = value;
			}
		}

		/// <summary>
		/// Queues the three tables on the shared loader and starts it with callback. The two config
		/// reads run at once, not in the callback. stoshID is element [0,0] of the "GuildFishItem"
		/// sequence list. buffBtnExsitTime is "GuildFishIconTime" minus one, so a configured 10
		/// gives 9.
		/// </summary>
		public static void Execute(OnLoadedCallback callback = null)
		{
			XGuildFishingDocument.AsyncLoader.AddTask("Table/FishInfo", XGuildFishingDocument._fishInfo, false);
			XGuildFishingDocument.AsyncLoader.AddTask("Table/GuildRandomFish", XGuildFishingDocument._guildRandomFishInfo, false);
			XGuildFishingDocument.AsyncLoader.AddTask("Table/GuildFishShow", XGuildFishingDocument.guildFishShow, false);
			XGuildFishingDocument.AsyncLoader.Execute(callback);
			XGuildFishingDocument.stoshID = XSingleton<XGlobalConfig>.singleton.GetSequenceList("GuildFishItem", false)[0, 0];
			XGuildFishingDocument.buffBtnExsitTime = XSingleton<XGlobalConfig>.singleton.GetInt("GuildFishIconTime") - 1;
		}

		public override void OnAttachToHost(XObject host)
		{
			base.OnAttachToHost(host);
			// Cached rod presentation row. Every PlayFishingRodAnimation call in this class reads
			// it, so it must be set before any fishing animation.
			this._fishingRodPresentation = XSingleton<XEntityMgr>.singleton.EntityInfo.GetByPresentID(50001U);
		}

		protected override void EventSubscribe()
		{
			base.EventSubscribe();
			base.RegisterEvent(XEventDefine.XEvent_AddItem, new XComponent.XEventHandler(this.OnAddItem));
			base.RegisterEvent(XEventDefine.XEvent_RemoveItem, new XComponent.XEventHandler(this.OnRemoveItem));
		}

		/// <summary>
		/// Any item removal refreshes the fishing dialog if it is shown; the event is always
		/// reported handled.
		/// </summary>
		protected bool OnRemoveItem(XEventArgs args)
		{
			if (DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.IsVisible())
			{
				DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.Refresh();
			}
			return true;
		}

		public override void OnLeaveScene()
		{
			base.OnLeaveScene();
			// Clearing the flag makes SetFishingUIState's equality check let the next true through
			// after returning to the scene.
			this._nearFishPoolState = false;
		}

		protected override void OnReconnected(XReconnectedEventArgs arg)
		{
			// Acts only if the local player was parked in WAITSERVER when the link dropped.
			// _reconnectSign is the stoshID count recorded on entering WAITSERVER.
			if (this.IsFishing && this._currState == HomeFishingState.WAITSERVER)
			{
				// A count now lower by 1 or 10 is treated as a finished round without fish, and
				// the machine advances to PULL. For example, sign 20 and count 19 advance, while
				// count 20 resends the Join request.
				if (this._reconnectSign == XBagDocument.BagDoc.GetItemCount(XGuildFishingDocument.stoshID) + 1UL || this._reconnectSign == XBagDocument.BagDoc.GetItemCount(XGuildFishingDocument.stoshID) + 10UL)
				{
					this.LastFishingHasFish = false;
					this.OnFishingStateChange(null);
				}
				else if (this._reconnectSign == XBagDocument.BagDoc.GetItemCount(XGuildFishingDocument.stoshID))
				{
					this.SendFishingQuery();
				}
			}
			if (this.IsFishing && DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.IsVisible())
			{
				// Input stays frozen while fishing with the dialog open, matching the state before
				// the reconnect.
				XSingleton<XInput>.singleton.Freezed = true;
			}
		}

		/// <summary>
		/// Sends a Join request, which starts the next round. The character item document is
		/// blocked first when the dialog is visible.
		/// </summary>
		public void SendFishingQuery()
		{
			XCharacterItemDocument specificDocument = XDocuments.GetSpecificDocument<XCharacterItemDocument>(XCharacterItemDocument.uuID);
			if (DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.IsVisible())
			{
				specificDocument.ToggleBlock(true);
			}
			RpcC2M_RequestGuildFish rpcC2M_RequestGuildFish = new RpcC2M_RequestGuildFish();
			rpcC2M_RequestGuildFish.oArg.operation = GuildFishOperation.Join;
			XSingleton<XClientNetwork>.singleton.Send(rpcC2M_RequestGuildFish);
		}

		public void ClearAll()
		{
			// Only the local stage timer is killed; other roles' animation timers in animTimeDict
			// keep running.
			XSingleton<XTimerMgr>.singleton.KillTimer(this._fishingStageTimerToken);
		}

		public void OnFishingResultGet(GuildFishInfo info)
		{
			// A null update is taken as a round without fish, with no other change.
			if (info == null)
			{
				this.LastFishingHasFish = false;
				return;
			}
			switch (info.UpdateType)
			{
			case UpdateGuildFishType.Add:
				this.FishingInfoAdd(info);
				break;
			case UpdateGuildFishType.Remove:
			// Remove and LeaveFish share one handler, which tells them apart by UpdateType.
			case UpdateGuildFishType.LeaveFish:
				this.FishingInfoRemoveAndLeave(info);
				break;
			case UpdateGuildFishType.Notify:
				this.FishingInfoNotify(info);
				break;
			case UpdateGuildFishType.UpdateAll:
				this.FishingInfoUpdateAll(info);
				break;
			case UpdateGuildFishType.Modify:
				this.FishingInfoBuffOver(info);
				break;
			}
		}

		/// <summary>
		/// The first pass updates the local player's progress times from remaintime, using only the
		/// first match. The second pass caches each fisher whose Id is not cached yet. For other
		/// roles it attaches XFishingComponent when missing and starts an IDLE animation chain
		/// after 0.5 seconds.
		/// </summary>
		private void FishingInfoAdd(GuildFishInfo info)
		{
			for (int i = 0; i < info.fishers.Count; i++)
			{
				GuildFishData guildFishData = info.fishers[i];
				if (XSingleton<XEntityMgr>.singleton.Player != null && guildFishData.Id == XSingleton<XEntityMgr>.singleton.Player.ID)
				{
					this.currentFishingEndTime = info.remaintime;
					this.fishingNeedTime = info.remaintime;
					if (DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.IsVisible())
					{
						DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.RefreshProgress();
					}
					break;
				}
			}
			for (int j = 0; j < info.fishers.Count; j++)
			{
				GuildFishData guildFishData2 = info.fishers[j];
				bool flag = false;
				foreach (GuildFishData guildFishData3 in this.cacheFishersDataList)
				{
					if (guildFishData3.Id == guildFishData2.Id)
					{
						flag = true;
						break;
					}
				}
				// A fisher already cached is skipped, and the scan moves on to the next one.
				if (flag)
				{
					continue;
				}
				if (!this.cacheFishersDataList.Contains(guildFishData2))
				{
					this.cacheFishersDataList.Add(guildFishData2);
					if (XSingleton<XEntityMgr>.singleton.Player != null && guildFishData2.Id != XSingleton<XEntityMgr>.singleton.Player.ID)
					{
						XEntity entity = XSingleton<XEntityMgr>.singleton.GetEntity(guildFishData2.Id);
						if (entity != null)
						{
							XRole xrole = entity as XRole;
							if (xrole == null)
							{
								return;
							}
							// The component is created only when missing, so repeated Add messages
							// do not attach it twice.
							if (!(xrole.GetXComponent(XFishingComponent.uuID) is XFishingComponent))
							{
								(XSingleton<XComponentMgr>.singleton.CreateComponent(xrole, XFishingComponent.uuID) as XFishingComponent).Attached();
							}
							// A role already tracked keeps its current animation state and timer.
							if (!this.playerInFishingInfos.ContainsKey(guildFishData2.Id))
							{
								this.playerInFishingInfos.Add(guildFishData2.Id, XGuildFishingDocument.GuildFishingState.FISHING_IDLE);
								if (!this.animTimeDict.ContainsKey(guildFishData2.Id))
								{
									uint value = XSingleton<XTimerMgr>.singleton.SetTimer(0.5f, new XTimerMgr.ElapsedEventHandler(this.OtherPlayerAnimation), xrole);
									this.animTimeDict.Add(guildFishData2.Id, value);
								}
								else
								{
									// The old token is killed before being replaced so a role
									// never runs two animation chains.
									XSingleton<XTimerMgr>.singleton.KillTimer(this.animTimeDict[guildFishData2.Id]);
									this.animTimeDict[guildFishData2.Id] = XSingleton<XTimerMgr>.singleton.SetTimer(0.5f, new XTimerMgr.ElapsedEventHandler(this.OtherPlayerAnimation), xrole);
								}
							}
						}
					}
				}
				// The dialog refresh runs once per newly cached fisher; skipped fishers do not
				// reach it.
				if (DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.IsVisible())
				{
					DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.Refresh();
				}
			}
		}

		/// <summary>
		/// For the local player it resets the progress times, marks the round as caught and
		/// advances the state machine from WAITSERVER to PULL. Each matching cached fisher is then
		/// removed. Other roles either leave (component detached, state restored) or switch to PULL
		/// so their pull and win clips play.
		/// </summary>
		private void FishingInfoRemoveAndLeave(GuildFishInfo info)
		{
			for (int i = 0; i < info.fishers.Count; i++)
			{
				GuildFishData guildFishData = info.fishers[i];
				if (XSingleton<XEntityMgr>.singleton.Player != null && guildFishData.Id == XSingleton<XEntityMgr>.singleton.Player.ID)
				{
					this.currentFishingEndTime = 0f;
					this.fishingNeedTime = 1f;
					if (DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.IsVisible())
					{
						DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.RefreshProgress();
					}
					this.LastFishingHasFish = true;
					this.OnFishingStateChange(null);
					break;
				}
			}
			for (int j = 0; j < info.fishers.Count; j++)
			{
				GuildFishData guildFishData2 = info.fishers[j];
				int k = 0;
				// k advances only when nothing was removed, because Remove shifts the later
				// entries down into slot k.
				while (k < this.cacheFishersDataList.Count)
				{
					GuildFishData guildFishData3 = this.cacheFishersDataList[k];
					if (guildFishData3.Id == guildFishData2.Id)
					{
						this.cacheFishersDataList.Remove(guildFishData3);
						if (XSingleton<XEntityMgr>.singleton.Player != null && guildFishData2.Id != XSingleton<XEntityMgr>.singleton.Player.ID)
						{
							XEntity entity = XSingleton<XEntityMgr>.singleton.GetEntity(guildFishData2.Id);
							if (entity != null)
							{
								XRole xrole = entity as XRole;
								if (xrole == null)
								{
									return;
								}
								if (info.UpdateType == UpdateGuildFishType.LeaveFish)
								{
									xrole.DetachComponent(XFishingComponent.uuID);
									xrole.PlayStateBack();
									if (this.playerInFishingInfos.ContainsKey(guildFishData2.Id) && this.animTimeDict.ContainsKey(guildFishData2.Id) && this.animTimeDict.ContainsKey(guildFishData2.Id))
									{
										XSingleton<XTimerMgr>.singleton.SetTimer(0.5f, new XTimerMgr.ElapsedEventHandler(this.OtherPlayerAnimation), xrole);
										this.playerInFishingInfos.Remove(guildFishData2.Id);
										this.animTimeDict.Remove(guildFishData2.Id);
									}
									return;
								}
								else
								{
									if (!(xrole.GetXComponent(XFishingComponent.uuID) is XFishingComponent))
									{
										(XSingleton<XComponentMgr>.singleton.CreateComponent(xrole, XFishingComponent.uuID) as XFishingComponent).Attached();
									}
									if (this.playerInFishingInfos.ContainsKey(guildFishData2.Id))
									{
										// PULL leads the animation chain through SUC and SUCEND,
										// after which the role's entry is dropped.
										this.playerInFishingInfos[guildFishData2.Id] = XGuildFishingDocument.GuildFishingState.FISHING_PULL;
										if (!this.animTimeDict.ContainsKey(guildFishData2.Id))
										{
											uint value = XSingleton<XTimerMgr>.singleton.SetTimer(0.5f, new XTimerMgr.ElapsedEventHandler(this.OtherPlayerAnimation), xrole);
											this.animTimeDict.Add(guildFishData2.Id, value);
										}
										else
										{
											XSingleton<XTimerMgr>.singleton.KillTimer(this.animTimeDict[guildFishData2.Id]);
											this.animTimeDict[guildFishData2.Id] = XSingleton<XTimerMgr>.singleton.SetTimer(0.5f, new XTimerMgr.ElapsedEventHandler(this.OtherPlayerAnimation), xrole);
										}
									}
								}
							}
						}
					}
					else
					{
						k++;
					}
				}
			}
			if (DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.IsVisible())
			{
				DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.Refresh();
				DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.ProcessBuff();
			}
		}

		private void FishingInfoNotify(GuildFishInfo info)
		{
			// Only messages carrying a real buff type reach DealWithBuff.
			if (info.buff.bufftype != GuildFishBuffType.GuildBuffNone)
			{
				this.DealWithBuff(info);
			}
		}

		private void FishingInfoUpdateAll(GuildFishInfo info)
		{
			if (info.UpdateType == UpdateGuildFishType.UpdateAll)
			{
				// The server's list object becomes the cache itself. The buff is reapplied only
				// when its remaining time and value are both nonzero.
				this.cacheFishersDataList = info.fishers;
				if (info.buff.remaintime != 0 && info.buff.value != 0 && info.buff.bufftype != GuildFishBuffType.GuildBuffNone)
				{
					this.RereshBuffState(info.buff);
				}
				if (DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.IsVisible())
				{
					DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.Refresh();
				}
			}
		}

		private void FishingInfoBuffOver(GuildFishInfo info)
		{
			// A Modify message only writes a debug log; the buff list is not changed here.
			XSingleton<XDebug>.singleton.AddLog("BUFF持续 时间结束", null, null, null, null, null, XDebugColor.XDebug_None);
		}

		/// <summary>
		/// An active ReduceCD buff arriving while an active ReduceCD entry exists replaces that
		/// entry's Buff and is not queued again. Any other buff is appended at ReadyForRoll and the
		/// dialog shows its tips.
		/// </summary>
		private void DealWithBuff(GuildFishInfo info)
		{
			if (info.buff == null || info.buff.bufftype == GuildFishBuffType.GuildBuffNone)
			{
				return;
			}
			foreach (BuffData buffData in this.guildFishBuffDatasList)
			{
				if (buffData.Buff.bufftype == GuildFishBuffType.GuildBuffReduceCD && buffData.Buff.remaintime != 0 && info.buff.bufftype == GuildFishBuffType.GuildBuffReduceCD && info.buff.remaintime != 0)
				{
					buffData.Buff = info.buff;
					return;
				}
			}
			this.GuildFishBuffDatasList.Add(new BuffData(info.buff, GuildBuffStage.ReadyForRoll));
			if (DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.IsVisible())
			{
				DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.ShowTipsAndProcessBuff(false, true);
			}
		}

		/// <summary>
		/// Rebuilds a buff from a full update at the CounitngEndTime stage. It is ignored when a
		/// ReduceCD entry is already counting and the incoming ReduceCD has nonzero time and value.
		/// ReduceCD goes to the front, others to the back, so [A] plus a ReduceCD R gives [R, A].
		/// </summary>
		public void RereshBuffState(GuildBuffData buff)
		{
			if (buff == null || buff.bufftype == GuildFishBuffType.GuildBuffNone)
			{
				return;
			}
			BuffData buffData = new BuffData(buff, GuildBuffStage.CounitngEndTime);
			for (int i = 0; i < this.guildFishBuffDatasList.Count; i++)
			{
				BuffData buffData2 = this.guildFishBuffDatasList[i];
				if (buffData2.Buff.bufftype == GuildFishBuffType.GuildBuffReduceCD && buffData2.Stage == GuildBuffStage.CounitngEndTime && buff.bufftype == GuildFishBuffType.GuildBuffReduceCD && buff.remaintime != 0 && buff.value != 0)
				{
					return;
				}
			}
			if (buff.bufftype != GuildFishBuffType.GuildBuffReduceCD)
			{
				this.guildFishBuffDatasList.Add(buffData);
			}
			else
			{
				this.guildFishBuffDatasList.Insert(0, buffData);
			}
			if (DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.IsVisible())
			{
				DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.ShowTipsAndProcessBuff(false, true);
			}
		}

		/// <summary>
		/// Removes only the first Rolling entry with a non-null Buff, then stops.
		/// </summary>
		public void ArrangementBuff()
		{
			for (int i = 0; i < this.guildFishBuffDatasList.Count; i++)
			{
				BuffData buffData = this.guildFishBuffDatasList[i];
				if (buffData.Buff != null && buffData.Stage == GuildBuffStage.Rolling)
				{
					this.guildFishBuffDatasList.RemoveAt(i);
					return;
				}
			}
		}

		/// <summary>
		/// Plays idle clips and hides the tips but keeps IsFishing set and _currState at PULL.
		/// ContinueFishing can resume from there.
		/// </summary>
		public void StopFishing()
		{
			XSingleton<XEntityMgr>.singleton.Player.PlaySpecifiedAnimation(this._entity.Present.PresentLib.FishingIdle);
			this._entity.Equipment.PlayFishingRodAnimation(this._fishingRodPresentation.FishingIdle);
			if (DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.IsVisible())
			{
				DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.SetFishingTipsState(false);
			}
		}

		public void ContinueFishing()
		{
			// One second later the PULL step runs again. With stoshID items present it sends a
			// Join request.
			this._fishingStageTimerToken = XSingleton<XTimerMgr>.singleton.SetTimer(1f, new XTimerMgr.ElapsedEventHandler(this.OnFishingStateChange), null);
			if (DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.IsVisible())
			{
				DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.SetFishingTipsState(true);
			}
		}

		public void CreateAndPlayFxFxFirework()
		{
			if ((!DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.IsVisible() && DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.uiBehaviour == null) || DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.uiBehaviour.m_FxFirework == null)
			{
				return;
			}
			XSingleton<XAudioMgr>.singleton.PlayUISound("Audio/UI/zhuanzhi", true, AudioChannel.OneShot);
			// The previous firework is destroyed first, so at most one instance is held in
			// _FxFirework.
			this.DestroyFx(this._FxFirework);
			this._FxFirework = XSingleton<XFxMgr>.singleton.CreateFx(XGuildFishingDocument.GET_RARE_FISH_FX, null, true);
			this._FxFirework.Play(DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.uiBehaviour.m_FxFirework.transform, Vector3.zero, Vector3.one, 1f, true, false);
		}

		public void DestroyFx(XFx fx)
		{
			// A null effect is ignored.
			if (fx == null)
			{
				return;
			}
			XSingleton<XFxMgr>.singleton.DestroyFx(fx, true);
			fx = null;
		}

		/// <summary>
		/// Claims the first Rolling buff on the server and drops it locally straight away, without
		/// waiting for a reply.
		/// </summary>
		public void GetBuffSuc()
		{
			for (int i = 0; i < this.guildFishBuffDatasList.Count; i++)
			{
				BuffData buffData = this.guildFishBuffDatasList[i];
				if (buffData.Stage == GuildBuffStage.Rolling)
				{
					RpcC2M_GetGuildFishBuff rpcC2M_GetGuildFishBuff = new RpcC2M_GetGuildFishBuff();
					rpcC2M_GetGuildFishBuff.oArg.bufftype = buffData.Buff.bufftype;
					XSingleton<XClientNetwork>.singleton.Send(rpcC2M_GetGuildFishBuff);
					this.guildFishBuffDatasList.RemoveAt(i);
					return;
				}
			}
		}

		public void LeaveFishing()
		{
			// A stop started by the server (see OnFishingStateStop) skips the Leave request and
			// clears the flag for next time.
			if (this.ServerStopFishing)
			{
				this.ServerStopFishing = false;
			}
			else
			{
				RpcC2M_RequestGuildFish rpcC2M_RequestGuildFish = new RpcC2M_RequestGuildFish();
				rpcC2M_RequestGuildFish.oArg.operation = GuildFishOperation.Leave;
				XSingleton<XClientNetwork>.singleton.Send(rpcC2M_RequestGuildFish);
			}
			int i = 0;
			// Only ReduceCD buffs still at CounitngEndTime survive, so [R counting, X ready, R
			// ready] becomes [R counting]. i advances only when an entry is kept.
			while (i < this.guildFishBuffDatasList.Count)
			{
				BuffData buffData = this.guildFishBuffDatasList[i];
				if (buffData.Buff.bufftype != GuildFishBuffType.GuildBuffReduceCD || buffData.Stage != GuildBuffStage.CounitngEndTime)
				{
					this.guildFishBuffDatasList.Remove(buffData);
				}
				else
				{
					i++;
				}
			}
			if (XSingleton<XEntityMgr>.singleton.Player != null)
			{
				XSingleton<XEntityMgr>.singleton.Player.DetachComponent(XFishingComponent.uuID);
			}
			// Clearing IsFishing also makes any stage callback already in flight return at its
			// first check.
			this.IsFishing = false;
			XSingleton<XTimerMgr>.singleton.KillTimer(this._fishingStageTimerToken);
		}

		public void StartFishing()
		{
			XDanceDocument.Doc.ReqStopJustDance();
			// _entity caches the local player, and every later animation call on the rod and
			// presentation goes through it.
			this._entity = XSingleton<XEntityMgr>.singleton.Player;
			if (this._entity.GetXComponent(XFishingComponent.uuID) == null)
			{
				XSingleton<XComponentMgr>.singleton.CreateComponent(this._entity, XFishingComponent.uuID).Attached();
			}
			// IsFishing is set after this call, but the first stage timer fires a second later, by
			// which time it is true.
			this.SetStartFishingState();
			this.IsFishing = true;
			if (DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.IsVisible())
			{
				DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.SetFishingTipsState(true);
			}
		}

		private void SetStartFishingState()
		{
			// GET is the entry state; the first timer moves it to CAST.
			this._currState = HomeFishingState.GET;
			XSingleton<XEntityMgr>.singleton.Player.PlaySpecifiedAnimation(this._entity.Present.PresentLib.FishingIdle);
			this._entity.Equipment.PlayFishingRodAnimation(this._fishingRodPresentation.FishingIdle);
			this._fishingStageTimerToken = XSingleton<XTimerMgr>.singleton.SetTimer(1f, new XTimerMgr.ElapsedEventHandler(this.OnFishingStateChange), null);
		}

		/// <summary>
		/// Local player's state machine, with a single pending timer kept in
		/// _fishingStageTimerToken. GET plays the cast clip (plus a one-time camera motion), CAST
		/// plays the wait clip for a fixed 2 seconds, and WAIT records the item count and parks in
		/// WAITSERVER with no timer. WAITSERVER plays the pull clip, and PULL plays the win clip
		/// and requests the next round. Any negative clip length leaves fishing through
		/// ErrorLeaveFishing.
		/// </summary>
		private void OnFishingStateChange(object o = null)
		{
			// A late timer after leaving, or a missing player, does nothing.
			if (!this.IsFishing || XSingleton<XEntityMgr>.singleton.Player == null || this._entity == null)
			{
				return;
			}
			float num = 5f;
			switch (this._currState)
			{
			case HomeFishingState.CAST:
				this._currState = HomeFishingState.WAIT;
				num = XSingleton<XEntityMgr>.singleton.Player.PlaySpecifiedAnimationGetLength(this._entity.Present.PresentLib.FishingWait);
				if (num < 0f)
				{
					this.ErrorLeaveFishing();
					return;
				}
				this._entity.Equipment.PlayFishingRodAnimation(this._fishingRodPresentation.FishingWait);
				num = 2f;
				XSingleton<XDebug>.singleton.AddGreenLog("state = wait, time = 2.0", null, null, null, null, null);
				break;
			case HomeFishingState.WAIT:
				this._currState = HomeFishingState.WAITSERVER;
				this._reconnectSign = XBagDocument.BagDoc.GetItemCount(XGuildFishingDocument.stoshID);
				// A negative num schedules no timer, so only a server update or reconnect moves on
				// from WAITSERVER.
				num = -1f;
				XSingleton<XDebug>.singleton.AddGreenLog("state = wait server, time = infinite", null, null, null, null, null);
				break;
			case HomeFishingState.WAITSERVER:
				this._currState = HomeFishingState.PULL;
				num = XSingleton<XEntityMgr>.singleton.Player.PlaySpecifiedAnimationGetLength(this._entity.Present.PresentLib.FishingPull);
				if (num < 0f)
				{
					this.ErrorLeaveFishing();
					return;
				}
				this._entity.Equipment.PlayFishingRodAnimation(this._fishingRodPresentation.FishingPull);
				break;
			case HomeFishingState.PULL:
				num = XSingleton<XEntityMgr>.singleton.Player.PlaySpecifiedAnimationGetLength(this._entity.Present.PresentLib.FishingWin);
				if (num < 0f)
				{
					this.ErrorLeaveFishing();
					return;
				}
				if (DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.IsVisible())
				{
					DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.ProcessBuff();
				}
				this._entity.Equipment.PlayFishingRodAnimation(this._fishingRodPresentation.FishingWin);
				XSingleton<XDebug>.singleton.AddGreenLog("state = win, time = ", num.ToString(), null, null, null, null);
				// With no stoshID items left, a tip is shown and the cycle pauses in PULL without
				// a Join request.
				if (XBagDocument.BagDoc.GetItemCount(XGuildFishingDocument.stoshID) == 0UL)
				{
					XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("GuildFishShopGo"), "fece00");
					this.StopFishing();
					return;
				}
				this.SendFishingQuery();
				XSingleton<XTimerMgr>.singleton.KillTimer(this._fishingStageTimerToken);
				// Zero means no timer; the next round is driven by the Join request just sent.
				num = 0f;
				break;
			case HomeFishingState.GET:
				// The camera motion plays only while IsFirstCast is true, and the flag is cleared
				// here.
				if (this.IsFirstCast)
				{
					this.IsFirstCast = false;
					XCameraMotionData d = new XCameraMotionData
					{
						Motion = "Animation/Main_Camera/Main_Camera_fishing_start",
						AutoSync_At_Begin = false,
						Coordinate = CameraMotionSpace.Local,
						Follow_Position = true,
						LookAt_Target = false,
						At = 0f
					};
					XCameraMotionEventArgs @event = XEventPool<XCameraMotionEventArgs>.GetEvent();
					@event.Motion = d;
					@event.Target = XSingleton<XEntityMgr>.singleton.Player;
					@event.Trigger = "ToEffect";
					@event.Firer = XSingleton<XScene>.singleton.GameCamera;
					XSingleton<XEventMgr>.singleton.FireEvent(@event);
				}
				this._currState = HomeFishingState.CAST;
				num = XSingleton<XEntityMgr>.singleton.Player.PlaySpecifiedAnimationGetLength(this._entity.Present.PresentLib.FishingCast);
				if (num < 0f)
				{
					this.ErrorLeaveFishing();
					return;
				}
				this._entity.Equipment.PlayFishingRodAnimation(this._fishingRodPresentation.FishingCast);
				XSingleton<XDebug>.singleton.AddGreenLog("state = cast, time = ", num.ToString(), null, null, null, null);
				break;
			}
			if (num > 0f)
			{
				this._fishingStageTimerToken = XSingleton<XTimerMgr>.singleton.SetTimer(num, new XTimerMgr.ElapsedEventHandler(this.OnFishingStateChange), null);
			}
		}

		public void SetFishingUIState(bool state)
		{
			// Acts only in the guild hall and only on a change of the near-pool flag, so repeated
			// calls with the same value do nothing.
			if (XSingleton<XScene>.singleton.SceneType != SceneType.SCENE_GUILD_HALL)
			{
				return;
			}
			if (state == this._nearFishPoolState)
			{
				return;
			}
			this._nearFishPoolState = state;
			DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.SetUIState(state);
		}

		public void ErrorLeaveFishing()
		{
			// When the dialog is open, leaving goes through its close handler; otherwise
			// LeaveFishing is called directly.
			if (DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.IsVisible())
			{
				DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.OnCloseBtnClick(null);
			}
			else
			{
				this.LeaveFishing();
			}
		}

		/// <summary>
		/// What comes while fishing, bait aside, is kept as the catch. The rest only reacts while
		/// near the fish pool. At most the guild level number of items is examined, capped at the
		/// count received. That count also picks the GuildFishShow row. For example, level 3 with 2
		/// items uses row index 1 and checks 2 items.
		/// </summary>
		protected bool OnAddItem(XEventArgs args)
		{
			if (this.IsFishing)
			{
				foreach (ItemBrief item in (args as XAddItemEventArgs).items)
				{
					if (item.itemID != (uint)XGuildFishingDocument.stoshID)
					{
						this._fishList.Add(item);
					}
				}
			}
			if (!this._nearFishPoolState)
			{
				return true;
			}
			XGuildDocument specificDocument = XDocuments.GetSpecificDocument<XGuildDocument>(XGuildDocument.uuID);
			XAddItemEventArgs xaddItemEventArgs = args as XAddItemEventArgs;
			int num = (int)specificDocument.Level;
			// num is the guild level, capped at the number of items received. For example, level 5
			// with 3 items gives num 3.
			if ((long)((ulong)specificDocument.Level) > (long)((ulong)xaddItemEventArgs.items.LongCount<ItemBrief>()))
			{
				num = xaddItemEventArgs.items.Count;
			}
			// An empty show table ends handling before any row is indexed.
			if (this.GuildFishShow.Table.Length == 0)
			{
				return true;
			}
			List<uint> list = Enumerable.ToList<uint>(this.GuildFishShow.Table[num - 1].SparesShow);
			for (int i = 0; i < num; i++)
			{
				// A rare item listed in the row's SparesShow plays the firework once for each such
				// item.
				if (list.Contains((uint)xaddItemEventArgs.items[i].itemID))
				{
					this.CreateAndPlayFxFxFirework();
				}
				// A stoshID arrival resumes fishing only when the in-fishing frame is shown and
				// the bag count equals the amount added. That means the bag held none before, for
				// example 0 then 5 added with count 5.
				if (xaddItemEventArgs.items[i].itemID == XGuildFishingDocument.stoshID && DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.IsVisible() && DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.uiBehaviour.m_InFishingFrame.activeInHierarchy && (long)XBagDocument.BagDoc.GetItemCount(XGuildFishingDocument.stoshID) == xaddItemEventArgs.items[i].itemCount)
				{
					this.ContinueFishing();
				}
			}
			return true;
		}

		public void RefreshRedpackH5ButtonState(XSysDefine sysID)
		{
			XGuildRedPacketDocument specificDocument = XDocuments.GetSpecificDocument<XGuildRedPacketDocument>(XGuildRedPacketDocument.uuID);
			// The dialog gets a flag set when the red packet value is positive, plus that value,
			// or 0 otherwise. For example, 3 passes (true, 3) and -1 passes (false, 0).
			bool flag = specificDocument.bHasShowIconRedPacket > 0;
			int pannelShowExt = 0;
			if (flag)
			{
				pannelShowExt = specificDocument.bHasShowIconRedPacket;
			}
			if (DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.IsVisible())
			{
				DlgBase<GuildFishingDlg, GuildFishingBehaviour>.singleton.RefreshRedPackBtn(sysID, flag, pannelShowExt);
			}
		}

		public void SetMainInterfaceBtnState(bool state)
		{
			// Stores the state and refreshes the double-reward button on the main interface when
			// it is shown.
			this.MainInterfaceState = state;
			if (DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton.IsVisible())
			{
				DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton.RefreshH5ButtonState(XSysDefine.XSys_GuildFish_Double, true);
			}
		}

		/// <summary>
		/// Outlook change callback. Switching to the fishing outlook is ignored. Another role loses
		/// its fishing component. For the local player, a fishing session is ended as a server
		/// stop, so no Leave request is sent and the catch list is cleared.
		/// </summary>
		public static void OnFishingStateStop(OutLookStateType newType, XEntity entity)
		{
			if (newType == OutLookStateType.OutLook_Fish)
			{
				return;
			}
			XRole xrole = entity as XRole;
			if (xrole.Attributes.RoleID != XSingleton<XAttributeMgr>.singleton.XPlayerData.RoleID)
			{
				XSingleton<XDebug>.singleton.AddGreenLog("outlook delete fishingRom.", null, null, null, null, null);
				xrole.DetachComponent(XFishingComponent.uuID);
				return;
			}
			XGuildFishingDocument specificDocument = XDocuments.GetSpecificDocument<XGuildFishingDocument>(XGuildFishingDocument.uuID);
			if (specificDocument.IsFishing)
			{
				specificDocument.ServerStopFishing = true;
				specificDocument.FishList.Clear();
				specificDocument.ErrorLeaveFishing();
			}
		}

		/// <summary>
		/// Last near-pool state passed to the dialog; SetFishingUIState compares against it to send
		/// changes only.
		/// </summary>
		private bool _nearFishPoolState;

		public bool MainInterfaceState;

		public bool IsFishing;

		public bool ServerStopFishing;

		/// <summary>
		/// Starts true; a null update or a reconnect that counts as a loss sets it false, and a
		/// local Remove sets it true.
		/// </summary>
		public bool LastFishingHasFish = true;

		public bool LastLevelUp;

		public uint FishingLevel = 1U;

		private bool m_isFirstCast;

		public uint CurrentExp;

		private uint _fishingStageTimerToken;

		/// <summary>
		/// stoshID bag count taken on entering WAITSERVER, compared in OnReconnected.
		/// </summary>
		private ulong _reconnectSign;

		private float currentFishingEndTime;

		private float fishingNeedTime = 1f;

		/// <summary>
		/// Items gained while fishing, excluding stoshID. In this class it is cleared only by
		/// OnFishingStateStop.
		/// </summary>
		private List<ItemBrief> _fishList = new List<ItemBrief>();

		private List<GuildFishData> cacheFishersDataList = new List<GuildFishData>();

		private List<GuildFishInfo> guildInfos = new List<GuildFishInfo>();

		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("GuildFishingDocument");

		/// <summary>
		/// Item ID read from config in Execute. OnAddItem, OnReconnected and the PULL step compare
		/// or count against it.
		/// </summary>
		public static int stoshID;

		public static int buffBtnExsitTime;

		public static XTableAsyncLoader AsyncLoader = new XTableAsyncLoader();

		private static FishInfo _fishInfo = new FishInfo();

		private static GuildFishShow guildFishShow = new GuildFishShow();

		private static GuildRandomFish _guildRandomFishInfo = new GuildRandomFish();

		public static readonly string GET_RARE_FISH_FX = "Effects/FX_Particle/UIfx/UI_yh";

		private XEntityPresentation.RowData _fishingRodPresentation;

		private List<BuffData> guildFishBuffDatasList = new List<BuffData>();

		/// <summary>
		/// Role ID to pending OtherPlayerAnimation timer token.
		/// </summary>
		private Dictionary<ulong, uint> animTimeDict = new Dictionary<ulong, uint>();

		/// <summary>
		/// Role ID to that role's current animation state; presence in this map keeps its animation
		/// chain alive.
		/// </summary>
		private Dictionary<ulong, XGuildFishingDocument.GuildFishingState> playerInFishingInfos = new Dictionary<ulong, XGuildFishingDocument.GuildFishingState>();

		private GuildFishInfo selfGuildFishInfo;

		private HomeFishingState _currState;

		private XFx _FxFirework;

		/// <summary>
		/// Animation states of other fishing roles, in the order OtherPlayerAnimation steps through
		/// them.
		/// </summary>
		private enum GuildFishingState
		{
			FISHING_IDLE,
			FISHING_CAST,
			FISHING_WAIT,
			FISHING_PULL,
			FISHING_SUC,
			FISHING_SUCEND
		}
	}
}
