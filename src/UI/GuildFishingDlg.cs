/*
 * Runs the guild fishing screen: it shows guild level, bait count, fisher count and rare-rate
 * bonus, starts and leaves fishing through XGuildFishingDocument, and links to other guild
 * systems. Buffs wait in the document's GuildFishBuffDatasList. ProcessBuff takes the newest one
 * waiting and either starts the spinner roll game, with a per-second countdown, or shows its
 * effect tip. When the tip tween finishes hiding, OnBuffTipShowFinished calls ProcessBuff again,
 * so buffs are handled one after another. Timer tokens kept in fields are killed on show, hide,
 * leave and unload, so no countdown outlives the screen.
 */
using System;
using System.Text;
using UILib;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class GuildFishingDlg : DlgBase<GuildFishingDlg, GuildFishingBehaviour>
	{
		/// <summary>
		/// Reads the config key on first use and caches it. Because the backing field starts empty,
		/// an empty config value is read again on every get.
		/// </summary>
		public string ScrollEffectPath
		{
			get
			{
				if (string.IsNullOrEmpty(this.m_scrollEffectPath))
				{
					this.m_scrollEffectPath = XSingleton<XGlobalConfig>.singleton.GetValue("RiskScrollEffectPath");
				}
				return this.m_scrollEffectPath;
			}
		}

		public override string fileName
		{
			get
			{
				return "Guild/GuildFishingDlg";
			}
		}

		public override int layer
		{
			get
			{
				return 1;
			}
		}

		public override bool autoload
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Looks up the three documents the dialog reads, hides both quality effects, fills the
		/// auto-fishing bar and creates the introduce sub-dialog under this dialog's transform.
		/// </summary>
		protected override void Init()
		{
			base.Init();
			this._doc = XDocuments.GetSpecificDocument<XGuildFishingDocument>(XGuildFishingDocument.uuID);
			this._itemDoc = XDocuments.GetSpecificDocument<XCharacterItemDocument>(XCharacterItemDocument.uuID);
			this._guildDoc = XDocuments.GetSpecificDocument<XGuildDocument>(XGuildDocument.uuID);
			base.uiBehaviour.m_HighQualityFx.SetActive(false);
			base.uiBehaviour.m_LowQualityFx.SetActive(false);
			base.uiBehaviour.m_GuildAutoTimeProgress.value = 1f;
			DlgHandlerBase.EnsureCreate<GuildFishIntroduceDlg>(ref this._GuildFishIntroduceDlg, base.uiBehaviour.transform, true, null);
		}

		/// <summary>
		/// All three system shortcut buttons share OnSysBtnClick, which reads the system from the
		/// button ID. The perfect and fail effect tweens both end in EndRoll through OnEndRoll.
		/// </summary>
		public override void RegisterEvent()
		{
			base.RegisterEvent();
			base.uiBehaviour.m_Close.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnCloseBtnClick));
			base.uiBehaviour.m_StartFishingBtn.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnStartFishingBtnClick));
			base.uiBehaviour.GetSysButton(XSysDefine.XSys_GuildHall).RegisterClickEventHandler(new ButtonClickEventHandler(this.OnSysBtnClick));
			base.uiBehaviour.GetSysButton(XSysDefine.XSys_GuildRelax).RegisterClickEventHandler(new ButtonClickEventHandler(this.OnSysBtnClick));
			base.uiBehaviour.GetSysButton(XSysDefine.XSys_CrossGVG).RegisterClickEventHandler(new ButtonClickEventHandler(this.OnSysBtnClick));
			base.uiBehaviour.m_FishLevelBtn.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnGuildLevelBtnClick));
			this.uiBehaviour.m_rollBtn.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnRollClick));
			base.uiBehaviour.m_InviteMembersBtn.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnInviteBtnClick));
			this.uiBehaviour.m_TipTween.RegisterOnFinishEventHandler(new OnTweenFinishEventHandler(this.OnBuffTipShowFinished));
			this.uiBehaviour.m_rollPerfectFxTween.RegisterOnFinishEventHandler(new OnTweenFinishEventHandler(this.OnEndRoll));
			this.uiBehaviour.m_rollFailFxTween.RegisterOnFinishEventHandler(new OnTweenFinishEventHandler(this.OnEndRoll));
		}

		/// <summary>
		/// Resets the roll and tip state and kills the leftover timers before ProcessBuff resumes
		/// any pending buff. EndRoll must run first because BeginRoll only starts from the
		/// EndRolling state.
		/// </summary>
		protected override void OnShow()
		{
			base.OnShow();
			this.uiBehaviour.m_rollFxRoot.gameObject.SetActive(false);
			this.uiBehaviour.m_AutoFishingTips.SetActive(false);
			this._GuildFishIntroduceDlg.SetVisible(false);
			this.EndRoll();
			this.ClearRollingTimerAndCdTimer();
			XSingleton<XTimerMgr>.singleton.KillTimer(this.normalBuffTipTimer);
			XSingleton<XTimerMgr>.singleton.KillTimer(this.pregressTimerToken);
			this.uiBehaviour.m_TipTween.ResetTween(true);
			this.ProcessBuff();
			// For each shortcut, the "OpenAtLevel" label always gets the unlock level. The check
			// below then decides whether the label stays visible.
			for (int i = 0; i < this.uiBehaviour.m_SysGuild.Length; i++)
			{
				XSysDefine xsysDefine = this.uiBehaviour.m_SysGuild[i];
				uint unlockLevel = XGuildDocument.GuildConfig.GetUnlockLevel(xsysDefine);
				IXUIButton sysButton = this.uiBehaviour.GetSysButton(xsysDefine);
				Transform transform = sysButton.gameObject.transform.Find("OpenAtLevel");
				IXUILabel ixuilabel = null;
				IXUISprite ixuisprite = sysButton.gameObject.GetComponent("XUISprite") as IXUISprite;
				if (transform != null)
				{
					ixuilabel = (transform.GetComponent("XUILabel") as IXUILabel);
					ixuilabel.SetText(XStringDefineProxy.GetString("GUILD_MAZE_NO_GUILD_LEVEL", new object[]
					{
						unlockLevel
					}));
				}
				// A shortcut is lit only when the player is in a guild, the guild level reaches
				// the unlock level and the system is open. Otherwise the "OpenAtLevel" label stays
				// visible and shows the required unlock level set above.
				if (this._guildDoc.bInGuild && this._guildDoc.Level >= unlockLevel && XSingleton<XGameSysMgr>.singleton.IsSystemOpened(xsysDefine))
				{
					// A failure while recoloring is logged with the button's object name and the
					// message, and the loop carries on to the next shortcut.
					try
					{
						if (ixuisprite != null)
						{
							ixuisprite.SetColor(Color.white);
						}
						if (ixuilabel != null)
						{
							ixuilabel.SetVisible(false);
						}
					}
					catch (Exception ex)
					{
						XSingleton<XDebug>.singleton.AddErrorLog(sysButton.gameObject.name, null, null, null, null, null);
						XSingleton<XDebug>.singleton.AddErrorLog(ex.Message, null, null, null, null, null);
					}
				}
				else if (ixuilabel != null)
				{
					ixuilabel.SetVisible(true);
				}
			}
		}

		/// <summary>
		/// Leaves fishing and unfreezes input only if fishing is under way. It then clears tips,
		/// the fisher cache and document state, empties the progress bar, shows the main interface
		/// again if it is loaded and resets the roll countdown to its configured length.
		/// </summary>
		protected override void OnHide()
		{
			if (this._doc.IsFishing)
			{
				this._doc.LeaveFishing();
				XSingleton<XInput>.singleton.Freezed = false;
			}
			this._GuildFishIntroduceDlg.SetVisible(false);
			this.uiBehaviour.m_GuildAutoTimeProgress.value = 0f;
			this._itemDoc.ToggleBlock(false);
			this.SetFishingTipsState(false);
			this.ShowTipsAndProcessBuff(false, false);
			this._doc.CacheFishersDataList.Clear();
			if (DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton.IsLoaded())
			{
				DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton.SetVisible(true, true);
			}
			this.buffRollExsitTime = XGuildFishingDocument.buffBtnExsitTime;
			this.uiBehaviour.m_HighQualityFx.SetActive(false);
			this.uiBehaviour.m_LowQualityFx.SetActive(false);
			this._doc.ClearAll();
			this.ClearRollingTimerAndCdTimer();
			XSingleton<XTimerMgr>.singleton.KillTimer(this.normalBuffTipTimer);
			XSingleton<XTimerMgr>.singleton.KillTimer(this.pregressTimerToken);
			base.OnHide();
		}

		/// <summary>
		/// Unlike OnHide, this unfreezes input whether or not fishing was under way. It destroys
		/// the reused scroll effect, unloads the sub-dialog and also kills cdtimeToken.
		/// </summary>
		protected override void OnUnload()
		{
			if (this._doc.IsFishing)
			{
				this._doc.LeaveFishing();
			}
			XSingleton<XInput>.singleton.Freezed = false;
			this._itemDoc.ToggleBlock(false);
			this._doc.CacheFishersDataList.Clear();
			DlgHandlerBase.EnsureUnload<GuildFishIntroduceDlg>(ref this._GuildFishIntroduceDlg);
			this.SetFishingTipsState(false);
			if (this.m_scrollFx != null)
			{
				XSingleton<XFxMgr>.singleton.DestroyFx(this.m_scrollFx, true);
				this.m_scrollFx = null;
			}
			base.OnUnload();
			this._doc.ClearAll();
			this.ClearRollingTimerAndCdTimer();
			XSingleton<XTimerMgr>.singleton.KillTimer(this.cdtimeToken);
			XSingleton<XTimerMgr>.singleton.KillTimer(this.normalBuffTipTimer);
			XSingleton<XTimerMgr>.singleton.KillTimer(this.pregressTimerToken);
		}

		public void SetVisibleFishingUIElements(bool show)
		{
			base.uiBehaviour.m_Bg.SetActive(show);
		}

		/// <summary>
		/// When show is false the grid is hidden and nothing else changes. The sprites and effect
		/// always come from the red-packet system's open-table row, whatever systemID is. systemID
		/// is only stored in the button ID, so the main interface's click handler can tell which
		/// system was clicked.
		/// </summary>
		public void RefreshRedPackBtn(XSysDefine systemID, bool show = false, int count = 0)
		{
			base.uiBehaviour.mSysGridHObj.SetActive(show);
			if (!show)
			{
				return;
			}
			OpenSystemTable.RowData systemOpen = XSingleton<XGameSysMgr>.singleton.GetSystemOpen(XSysDefine.XSys_GuildBoon_RedPacket);
			Transform transform = base.uiBehaviour.m_RedpackBtn.gameObject.transform;
			Transform transform2 = transform.Find("Member");
			IXUILabel ixuilabel = transform.Find("Member/Num").GetComponent("XUILabel") as IXUILabel;
			IXUISprite ixuisprite = transform.Find("Invatation").GetComponent("XUISprite") as IXUISprite;
			IXUISprite ixuisprite2 = transform.Find("Name").GetComponent("XUISprite") as IXUISprite;
			IXUIButton ixuibutton = transform.GetComponent("XUIButton") as IXUIButton;
			// A count above zero shows the member badge with the number; zero or less hides it.
			if (count > 0)
			{
				transform2.gameObject.SetActive(true);
				ixuilabel.SetText(count.ToString());
			}
			else
			{
				transform2.gameObject.SetActive(false);
			}
			// The first row of NoticeText supplies both SetSprite arguments. The sprite is resized
			// to pixel-perfect only when SetSprite reports success; the same applies to the icon
			// below.
			if (ixuisprite2.SetSprite(systemOpen.NoticeText[0, 1], systemOpen.NoticeText[0, 0], false, false))
			{
				ixuisprite2.MakePixelPerfect();
			}
			if (ixuisprite.SetSprite(systemOpen.NoticeIcon[0, 1], systemOpen.NoticeIcon[0, 0], false, false))
			{
				ixuisprite.MakePixelPerfect();
			}
			ixuibutton.ID = (ulong)((long)systemID);
			ixuibutton.RegisterClickEventHandler(new ButtonClickEventHandler(DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton.OnSysIconClicked));
			// Uses the first NoticeEffect entry when there is one; otherwise any effect still
			// shown is removed.
			if (systemOpen.NoticeEffect != null && systemOpen.NoticeEffect.Length != 0)
			{
				this.CreateXFX(systemOpen.NoticeEffect[0]);
				return;
			}
			this.DeleteXFX();
		}

		/// <summary>
		/// Destroys the current effect if its name differs, creates one only when none exists, then
		/// reads the effect's private cached transform to place it 6 units above the grid origin.
		/// </summary>
		private void CreateXFX(string effectStr)
		{
			if (this._xfx != null && this._xfx.FxName != effectStr)
			{
				this.DeleteXFX();
			}
			if (this._xfx == null && !string.IsNullOrEmpty(effectStr) && this.uiBehaviour.mSysGridHObj != null)
			{
				this._xfx = XSingleton<XFxMgr>.singleton.CreateUIFx(effectStr, this.uiBehaviour.mSysGridHObj.transform, false);
			}
			Transform transform = PrivateExt.GetPrivateField(this._xfx, "m_TransformCache") as Transform;
			if (transform != null)
			{
				transform.localPosition = new Vector3(0f, 6f, 0f);
			}
		}

		private void DeleteXFX()
		{
			if (this._xfx != null)
			{
				XSingleton<XFxMgr>.singleton.DestroyFx(this._xfx, true);
				this._xfx = null;
			}
		}

		/// <summary>
		/// Kills the roll countdown and the CD tip timer only. The CD countdown under cdtimeToken
		/// keeps running and is killed separately.
		/// </summary>
		private void ClearRollingTimerAndCdTimer()
		{
			XSingleton<XTimerMgr>.singleton.KillTimer(this._rollingBuffTimeToken);
			XSingleton<XTimerMgr>.singleton.KillTimer(this.cdtimeTipToken);
		}

		/// <summary>
		/// Updates the labels from the bag and the fisher cache. The top marker shows only when the
		/// bait count is exactly zero.
		/// </summary>
		public void Refresh()
		{
			this._itemDoc.ToggleBlock(false);
			base.uiBehaviour.m_GuildLevelNum.SetText(this._guildDoc.Level.ToString());
			ulong itemCount = XBagDocument.BagDoc.GetItemCount(XGuildFishingDocument.stoshID);
			base.uiBehaviour.m_StoshNum.SetText(itemCount.ToString());
			base.uiBehaviour.m_NoStoshOnTop.SetActive(itemCount == 0UL);
			base.uiBehaviour.m_CurFishingMemberNumLb.SetText(this._doc.CacheFishersDataList.Count.ToString());
			// Each config row is (min, max, percent) with both bounds inclusive. Every matching
			// row writes its percent, so the last match wins; if none matches, the label keeps its
			// old text. Example: rows (1,5,10) and (6,10,20) with 7 fishers show "20%".
			SeqList<int> sequence3List = XSingleton<XGlobalConfig>.singleton.GetSequence3List("GuildFishPeopleTips", false);
			for (int i = 0; i < sequence3List.Count; i++)
			{
				int min = sequence3List[i, 0];
				int max = sequence3List[i, 1];
				int num = sequence3List[i, 2];
				if (min <= this._doc.CacheFishersDataList.Count && this._doc.CacheFishersDataList.Count <= max)
				{
					StringBuilder sb = new StringBuilder();
					sb.Append(num);
					sb.Append("%");
					base.uiBehaviour.m_RareRateAdditionLb.SetText(sb.ToString());
				}
			}
		}

		/// <summary>
		/// Scans from the end of the list, so the newest buff goes first. A buff in stage None is
		/// marked Rolling and starts the roll game. Only if none waits is the newest buff in stage
		/// CounitngEndTime shown as a tip. Each call handles at most one buff.
		/// </summary>
		public void ProcessBuff()
		{
			for (int i = this._doc.GuildFishBuffDatasList.Count - 1; i >= 0; i--)
			{
				BuffData buffData = this._doc.GuildFishBuffDatasList[i];
				if (buffData.Buff != null && buffData.Stage == GuildBuffStage.None)
				{
					buffData.Stage = GuildBuffStage.Rolling;
					this.BeginRoll();
					this.ClearRollingTimerAndCdTimer();
					this.ShowTipsAndProcessBuff(true, true);
					this.RollingBuff(buffData);
					return;
				}
			}
			for (int j = this._doc.GuildFishBuffDatasList.Count - 1; j >= 0; j--)
			{
				BuffData buffData2 = this._doc.GuildFishBuffDatasList[j];
				if (buffData2.Buff != null && buffData2.Stage == GuildBuffStage.CounitngEndTime)
				{
					this.GuildShowBuffTips(buffData2);
					return;
				}
			}
		}

		/// <summary>
		/// Does nothing unless the state is EndRolling, so a second call while rolling can't
		/// restart the spinner or its sounds. The scroll effect is created on the first roll and
		/// reused after that.
		/// </summary>
		public void BeginRoll()
		{
			if (this._gameRollBuffState == GuildFishingDlg.RollBuffState.EndRolling)
			{
				this._gameRollBuffState = GuildFishingDlg.RollBuffState.Rolling;
				this.uiBehaviour.m_rollBtn.SetEnabled(true);
				this.uiBehaviour.m_rollFxRoot.gameObject.SetActive(false);
				this.uiBehaviour.m_roll.SetActive(true);
				this.uiBehaviour.m_rollBarGo.SetActive(true);
				if (this.m_scrollFx == null)
				{
					this.m_scrollFx = XSingleton<XFxMgr>.singleton.CreateFx(this.ScrollEffectPath, null, true);
				}
				else
				{
					this.m_scrollFx.SetActive(true);
				}
				this.m_scrollFx.Play(this.uiBehaviour.m_rollFx.Find("FX"), Vector3.one, Vector3.one, 1f, true, false);
				// Tween groups 10 and 4 are started one after the other. OnRollClick and EndRoll
				// reset group 10 and stop group 4.
				this.uiBehaviour.m_rollTween.SetTweenGroup(10);
				this.uiBehaviour.m_rollTween.PlayTween(true, -1f);
				this.uiBehaviour.m_rollTween.SetTweenGroup(4);
				this.uiBehaviour.m_rollTween.PlayTween(true, -1f);
				this.uiBehaviour.m_rollPerfectFxTween.StopTween();
				this.uiBehaviour.m_rollFailFxTween.StopTween();
				XSingleton<XAudioMgr>.singleton.PlayUISound("Audio/UI/UI_Button_Dice", true, AudioChannel.Action);
				XSingleton<XAudioMgr>.singleton.PlayUISound("Audio/UI/UI_Loop_Dice", true, AudioChannel.UI);
				// Restarts the countdown that RollingBuff decrements.
				this.buffRollExsitTime = XGuildFishingDocument.buffBtnExsitTime;
			}
		}

		/// <summary>
		/// A timer callback that runs once a second with the buff as its argument. The tip shows
		/// the seconds left before the value is decremented. An unknown buff type leaves the type
		/// text empty.
		/// </summary>
		private void RollingBuff(object o = null)
		{
			BuffData buffData = (BuffData)o;
			if (buffData == null)
			{
				return;
			}
			string text = "";
			switch (buffData.Buff.bufftype)
			{
			case TALNEVEX.GuildFishBuffType.GuildBuffReduceCD:
				text = XSingleton<XStringTable>.singleton.GetString("GuildFishRandomTips4");
				break;
			case TALNEVEX.GuildFishBuffType.GuildBuffMultiple:
				text = XSingleton<XStringTable>.singleton.GetString("GuildFishRandomTips2");
				break;
			case TALNEVEX.GuildFishBuffType.GuildBuffRedpacket:
				text = XSingleton<XStringTable>.singleton.GetString("GuildFishRandomTips3");
				break;
			}
			string text2 = string.Format(XSingleton<XStringTable>.singleton.GetString("GuildFishRandomTips1"), this.buffRollExsitTime, text);
			this.uiBehaviour.m_Tips.SetText(text2);
			this.buffRollExsitTime -= 1f;
			// Example: starting at 5, the tip shows 5, 4, 3, 2, 1, 0. At the 0 tick the value
			// drops to -1, so the roll ends and the buff is arranged, about five seconds after the
			// first tick.
			if (this.buffRollExsitTime >= 0f)
			{
				this._rollingBuffTimeToken = XSingleton<XTimerMgr>.singleton.SetTimer(1f, new XTimerMgr.ElapsedEventHandler(this.RollingBuff), o);
				return;
			}
			this._doc.ArrangementBuff();
			this.EndRoll();
			this.ClearRollingTimerAndCdTimer();
			this.ShowTipsAndProcessBuff(false, true);
		}

		/// <summary>
		/// Acts only while rolling. It freezes the spinner, disables the button and judges the hit
		/// from the spinner's z rotation, which Unity reports in the range 0 to 360.
		/// </summary>
		private void OnRollClick(IXUISprite uiSprite)
		{
			if (_gameRollBuffState == GuildFishingDlg.RollBuffState.Rolling)
			{
				this.uiBehaviour.m_rollFxRoot.gameObject.SetActive(true);
				this.uiBehaviour.m_rollTween.ResetTweenByGroup(true, 10);
				this.uiBehaviour.m_rollTween.StopTweenByGroup(4);
				this.uiBehaviour.m_rollBtn.SetEnabled(false);
				this.uiBehaviour.m_rollBarGo.SetActive(false);
				if (this.m_scrollFx != null)
				{
					this.m_scrollFx.SetActive(false);
					this.m_scrollFx.Stop();
				}
				float z = uiBehaviour.m_rollFx.localRotation.eulerAngles.z;
				this.ClearRollingTimerAndCdTimer();
				// The perfect window is strictly between 39 and 49 degrees. Example: z = 45 counts
				// as perfect and calls GetBuffSuc; z = 49 or 300 counts as a miss and calls
				// ArrangementBuff. Either effect tween then calls EndRoll when it finishes.
				if (z > 39f && z < 49f)
				{
					this.uiBehaviour.m_rollPerfectFxTween.gameObject.SetActive(true);
					this.uiBehaviour.m_rollFailFx.gameObject.SetActive(false);
					this.uiBehaviour.m_rollPerfectFxTween.ResetTween(true);
					this.uiBehaviour.m_rollPerfectFxTween.PlayTween(true, -1f);
					this._doc.GetBuffSuc();
					// Hides the tip without asking to check old buffs, so the tween finish won't
					// start ProcessBuff. The miss path below passes true, so the next buff is
					// processed.
					this.ShowTipsAndProcessBuff(false, false);
					return;
				}
				this.uiBehaviour.m_rollPerfectFxTween.gameObject.SetActive(false);
				this.uiBehaviour.m_rollFailFx.gameObject.SetActive(true);
				this.uiBehaviour.m_rollFailFxTween.ResetTween(true);
				this.uiBehaviour.m_rollFailFxTween.PlayTween(true, -1f);
				this._doc.ArrangementBuff();
				this.ShowTipsAndProcessBuff(false, true);
			}
		}

		protected void OnEndRoll(IXUITweenTool tween)
		{
			this.EndRoll();
		}

		/// <summary>
		/// Safe to call repeatedly. It hides the roll widgets, stops the scroll effect, tweens and
		/// UI sounds, and sets EndRolling so BeginRoll can run again.
		/// </summary>
		private void EndRoll()
		{
			this.uiBehaviour.m_roll.SetActive(false);
			this.uiBehaviour.m_rollBarGo.SetActive(false);
			if (this.m_scrollFx != null)
			{
				this.m_scrollFx.SetActive(false);
				this.m_scrollFx.Stop();
			}
			this.uiBehaviour.m_rollTween.ResetTweenByGroup(true, 10);
			this.uiBehaviour.m_rollTween.StopTweenByGroup(4);
			XSingleton<XAudioMgr>.singleton.StopUISound();
			this._gameRollBuffState = GuildFishingDlg.RollBuffState.EndRolling;
		}

		/// <summary>
		/// Kills both tip timers so the new tip replaces any old one.
		/// </summary>
		public void GuildShowBuffTips(BuffData buffData)
		{
			string text = "";
			XSingleton<XTimerMgr>.singleton.KillTimer(this.cdtimeTipToken);
			XSingleton<XTimerMgr>.singleton.KillTimer(this.normalBuffTipTimer);
			switch (buffData.Buff.bufftype)
			{
			// A reduce-CD buff stays in the list while ReduceCDTime counts it down, and
			// ShowCDTimeTip refreshes its tip every second.
			case TALNEVEX.GuildFishBuffType.GuildBuffReduceCD:
				if (buffData.Buff != null)
				{
					XSingleton<XTimerMgr>.singleton.KillTimer(this.cdtimeToken);
					this.ReduceCDTime(buffData);
					this.ShowCDTimeTip(buffData);
				}
				break;
			case TALNEVEX.GuildFishBuffType.GuildBuffMultiple:
			case TALNEVEX.GuildFishBuffType.GuildBuffRedpacket:
				if (TALNEVEX.GuildFishBuffType.GuildBuffRedpacket == buffData.Buff.bufftype)
				{
					text = string.Format(XSingleton<XStringTable>.singleton.GetString("GuildfishTips2"), buffData.Buff.value);
				}
				else
				{
					text = string.Format(XSingleton<XStringTable>.singleton.GetString("GuildfishTips1"), buffData.Buff.value);
				}
				this.uiBehaviour.m_Tips.SetText(text);
				// Multiple and red-packet tips stay up for 3 seconds before NormalBuffTip hides
				// them. The buff leaves the list at once.
				this.normalBuffTipTimer = XSingleton<XTimerMgr>.singleton.SetTimer(3f, new XTimerMgr.ElapsedEventHandler(this.NormalBuffTip), null);
				this._doc.GuildFishBuffDatasList.Remove(buffData);
				break;
			// Any other buff type is removed with no tip and no tween.
			default:
				this._doc.GuildFishBuffDatasList.Remove(buffData);
				return;
			}
			this.ShowTipsAndProcessBuff(true, true);
		}

		/// <summary>
		/// Hides the tip with the old-buff check on, so the tween finish runs ProcessBuff for the
		/// next buff.
		/// </summary>
		private void NormalBuffTip(object param)
		{
			this.ShowTipsAndProcessBuff(false, true);
		}

		/// <summary>
		/// Shows the buff value and the remaining time every second. ReduceCDTime lowers the time
		/// on its own timer. When the time reaches zero or the buff is gone, the tip is hidden and
		/// the chain stops.
		/// </summary>
		private void ShowCDTimeTip(object o = null)
		{
			BuffData buffData = (BuffData)o;
			if (buffData == null || buffData.Buff == null)
			{
				this.ShowTipsAndProcessBuff(false, true);
				XSingleton<XTimerMgr>.singleton.KillTimer(this.cdtimeTipToken);
				return;
			}
			string text = "";
			text = string.Format(XSingleton<XStringTable>.singleton.GetString("GuildfishTips3"), buffData.Buff.value, buffData.Buff.remaintime);
			this.uiBehaviour.m_Tips.SetText(text);
			if (buffData.Buff.remaintime <= 0)
			{
				this.ShowTipsAndProcessBuff(false, true);
				XSingleton<XTimerMgr>.singleton.KillTimer(this.cdtimeTipToken);
				return;
			}
			this.cdtimeTipToken = XSingleton<XTimerMgr>.singleton.SetTimer(1f, new XTimerMgr.ElapsedEventHandler(this.ShowCDTimeTip), buffData);
		}

		/// <summary>
		/// The first call, made from GuildShowBuffTips, decrements at once. Example: a remaintime
		/// of 3 becomes 2 at once, 1 a second later and 0 a second after that, when the buff is
		/// removed and the chain stops.
		/// </summary>
		private void ReduceCDTime(object o = null)
		{
			BuffData buffData = (BuffData)o;
			if (buffData == null || buffData.Buff == null)
			{
				this._doc.GuildFishBuffDatasList.Remove(buffData);
				XSingleton<XTimerMgr>.singleton.KillTimer(this.cdtimeToken);
				return;
			}
			TALNEVEX.GuildBuffData buff = buffData.Buff;
			int remaintime = buff.remaintime;
			buff.remaintime = remaintime - 1;
			if (buffData.Buff.remaintime <= 0)
			{
				this._doc.GuildFishBuffDatasList.Remove(buffData);
				XSingleton<XTimerMgr>.singleton.KillTimer(this.cdtimeToken);
				return;
			}
			this.cdtimeToken = XSingleton<XTimerMgr>.singleton.SetTimer(1f, new XTimerMgr.ElapsedEventHandler(this.ReduceCDTime), buffData);
		}

		/// <summary>
		/// Runs at the end of the tip tween in either direction. It goes on only after a hide that
		/// asked for the old-buff check. It then clears the text and picks the next buff.
		/// </summary>
		public void OnBuffTipShowFinished(IXUITweenTool tween)
		{
			if (!this.m_IsShowBuff && this.m_checkOldBuff)
			{
				this.uiBehaviour.m_Tips.SetText("");
				this.ProcessBuff();
			}
		}

		/// <summary>
		/// Stores the flags that OnBuffTipShowFinished reads, then plays the tip tween with
		/// showBuff as its direction flag.
		/// </summary>
		public void ShowTipsAndProcessBuff(bool showBuff, bool checkOldBuff = true)
		{
			this.m_IsShowBuff = showBuff;
			this.m_checkOldBuff = checkOldBuff;
			this.uiBehaviour.m_TipTween.PlayTween(showBuff, -1f);
		}

		/// <summary>
		/// Refreshes the labels before the document starts the next fishing round.
		/// </summary>
		public void BeginFishing()
		{
			this.Refresh();
			this._doc.StartFishing();
		}

		/// <summary>
		/// In order, it checks guild membership, bait and whether the player can play the
		/// animation. Each failed check returns without starting. The court privilege only adds a
		/// tip. On success it switches frames, hides the main interface, forces the small chat,
		/// freezes input and sends the fishing query.
		/// </summary>
		private bool OnStartFishingBtnClick(IXUIButton btn)
		{
			if (!this._guildDoc.CheckInGuild())
			{
				return true;
			}
			if (XBagDocument.BagDoc.GetItemCount(XGuildFishingDocument.stoshID) == 0UL)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("GuildFishShopGo"), "fece00");
				XSingleton<UiUtility>.singleton.ShowItemAccess(XGuildFishingDocument.stoshID, null, false);
				return true;
			}
			if (!XOutlookHelper.CanPlaySpecifiedAnimation(XSingleton<XEntityMgr>.singleton.Player))
			{
				return true;
			}
			if (DlgBase<ScreenShotShareView, ScreenShotShareBehaviour>.singleton.IsLoaded() && DlgBase<ScreenShotShareView, ScreenShotShareBehaviour>.singleton.IsVisible())
			{
				DlgBase<ScreenShotShareView, ScreenShotShareBehaviour>.singleton.SetVisible(false, true);
			}
			if (XDocuments.GetSpecificDocument<XWelfareDocument>(XWelfareDocument.uuID).IsOwnMemberPrivilege(MemberPrivilege.KingdomPrivilege_Court))
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("FishCourtTips2"), "fece00");
			}
			this.Refresh();
			this._doc.IsFirstCast = true;
			this._doc.IsFishing = true;
			// Each catch's start reply begins fishing again; the catch is kept from here.
			this._doc.FishList.Clear();
			this.uiBehaviour.m_InFishingFrame.SetActive(true);
			this._doc.RefreshRedpackH5ButtonState(XSysDefine.XSys_GuildBoon_RedPacket);
			this.uiBehaviour.m_NotFishingFrame.SetActive(false);
			DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton.SetVisible(false, true);
			DlgBase<XChatSmallView, XChatSmallBehaviour>.singleton.SetForceShow(true);
			XSingleton<XInput>.singleton.Freezed = true;
			this._doc.SendFishingQuery();
			return true;
		}

		public bool OnInviteBtnClick(IXUIButton btn)
		{
			XInvitationDocument.Doc.SendGuildFishInvitation();
			return true;
		}

		public bool OnGuildLevelBtnClick(IXUIButton btn)
		{
			this._GuildFishIntroduceDlg.SetVisible(true);
			return true;
		}

		/// <summary>
		/// The button ID carries the XSysDefine. It returns false when the player is not in a guild
		/// or the guild level is below the unlock level, and shows the required level in the second
		/// case.
		/// </summary>
		private bool OnSysBtnClick(IXUIButton btn)
		{
			XSysDefine xsysDefine = (XSysDefine)((int)btn.ID);
			if (!this._guildDoc.CheckInGuild())
			{
				return false;
			}
			XGuildDocument specificDocument = XDocuments.GetSpecificDocument<XGuildDocument>(XGuildDocument.uuID);
			uint unlockLevel = XGuildDocument.GuildConfig.GetUnlockLevel(xsysDefine);
			if (specificDocument.Level < unlockLevel)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("GUILD_MAZE_NO_GUILD_LEVEL", new object[]
				{
					unlockLevel
				}), "fece00");
				return false;
			}
			XSingleton<XGameSysMgr>.singleton.OpenGuildSystem(xsysDefine);
			return true;
		}

		public bool OnCloseBtnClick(IXUIButton btn)
		{
			this.LeaveFishing();
			return true;
		}

		/// <summary>
		/// Undoes everything OnStartFishingBtnClick set up, shows the reward animation when
		/// anything was caught, then stops the roll, the tips and the timers.
		/// </summary>
		public void LeaveFishing()
		{
			this._doc.LeaveFishing();
			this.buffRollExsitTime = XGuildFishingDocument.buffBtnExsitTime;
			DlgBase<XChatSmallView, XChatSmallBehaviour>.singleton.SetForceShow(false);
			DlgBase<XChatSmallView, XChatSmallBehaviour>.singleton.SetFakeHide(false);
			this.uiBehaviour.m_InFishingFrame.SetActive(false);
			this.uiBehaviour.m_HighQualityFx.SetActive(false);
			this.uiBehaviour.m_LowQualityFx.SetActive(false);
			this.uiBehaviour.m_NotFishingFrame.SetActive(true);
			DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton.SetVisible(true, true);
			this.SetFishingTipsState(false);
			XSingleton<XInput>.singleton.Freezed = false;
			this._itemDoc.ToggleBlock(false);
			if (this._doc.FishList.Count != 0)
			{
				DlgBase<RewdAnimDlg, RewdAnimBehaviour>.singleton.ShowByTitle(this._doc.FishList, XStringDefineProxy.GetString("FishRewardTitle"), null);
			}
			this.EndRoll();
			this.ClearRollingTimerAndCdTimer();
			this.ShowTipsAndProcessBuff(false, true);
			XSingleton<XTimerMgr>.singleton.KillTimer(this.normalBuffTipTimer);
			XSingleton<XTimerMgr>.singleton.KillTimer(this.pregressTimerToken);
		}

		public void SetFishingTipsState(bool state)
		{
			this.uiBehaviour.m_AutoFishingTips.SetActive(state);
		}

		/// <summary>
		/// True shows the dialog in its not-fishing frame and hides the main interface's promotion
		/// button. False hides the dialog and shows that button again.
		/// </summary>
		public void SetUIState(bool state)
		{
			if (state)
			{
				this.SetVisibleWithAnimation(true, null);
				this.uiBehaviour.m_InFishingFrame.SetActive(false);
				this.uiBehaviour.m_NotFishingFrame.SetActive(true);
			}
			else
			{
				this.SetVisible(false, true);
			}
			DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton.SetPromotionButtonVisible(!state);
		}

		/// <summary>
		/// Kills the running tick, shortens the total fishing time by 2 seconds and restarts the
		/// ticking. Example: with 5 seconds left of 10, the bar jumps from 0.5 to 0.625.
		/// </summary>
		public void RefreshProgress()
		{
			XSingleton<XTimerMgr>.singleton.KillTimer(this.pregressTimerToken);
			this._doc.FishingNeedTime -= 2f;
			this.RefreshProgressFunc(null);
		}

		/// <summary>
		/// Ticks every 0.1 seconds. The bar is the remaining time over the needed time, taken
		/// before the decrement; a needed time of zero gives an empty bar. Example: 5 of 10 shows
		/// 0.5, then 4.9 is left, and ticking stops once the remaining time is no longer above
		/// zero.
		/// </summary>
		public void RefreshProgressFunc(object o = null)
		{
			float value = 0f;
			if (this._doc.FishingNeedTime != 0f)
			{
				value = this._doc.CurrentFishingEndTime / this._doc.FishingNeedTime;
			}
			this._doc.CurrentFishingEndTime -= 0.1f;
			base.uiBehaviour.m_GuildAutoTimeProgress.value = value;
			if (this._doc.CurrentFishingEndTime > 0f)
			{
				this.pregressTimerToken = XSingleton<XTimerMgr>.singleton.SetTimer(0.1f, new XTimerMgr.ElapsedEventHandler(this.RefreshProgressFunc), null);
			}
		}

		private XGuildFishingDocument _doc;

		private XCharacterItemDocument _itemDoc;

		private XGuildDocument _guildDoc;

		/// <summary>
		/// Token of the per-second RollingBuff countdown.
		/// </summary>
		private uint _rollingBuffTimeToken;

		private string m_scrollEffectPath = string.Empty;

		/// <summary>
		/// Scroll effect created on the first roll and reused by later rolls; destroyed only on
		/// unload.
		/// </summary>
		private XFx m_scrollFx;

		private GuildFishIntroduceDlg _GuildFishIntroduceDlg;

		/// <summary>
		/// Starts as EndRolling so the first BeginRoll can start the spinner.
		/// </summary>
		private GuildFishingDlg.RollBuffState _gameRollBuffState = GuildFishingDlg.RollBuffState.EndRolling;

		/// <summary>
		/// When set, finishing a tip hide runs ProcessBuff again.
		/// </summary>
		private bool m_checkOldBuff;

		/// <summary>
		/// Effect shown on the red-packet button; replaced when the effect name changes.
		/// </summary>
		private XFx _xfx;

		/// <summary>
		/// Seconds left in the roll countdown shown in the tip; reset to the document's configured
		/// length.
		/// </summary>
		private float buffRollExsitTime;

		/// <summary>
		/// Token of the ReduceCDTime countdown that removes a reduce-CD buff when it ends.
		/// </summary>
		private uint cdtimeToken;

		/// <summary>
		/// Token of the per-second ShowCDTimeTip refresh.
		/// </summary>
		private uint cdtimeTipToken;

		/// <summary>
		/// Token of the 3-second timer that hides a multiple or red-packet tip.
		/// </summary>
		private uint normalBuffTipTimer;

		/// <summary>
		/// True while the tip is being shown, which stops OnBuffTipShowFinished from processing
		/// buffs.
		/// </summary>
		private bool m_IsShowBuff;

		/// <summary>
		/// Token of the 0.1-second auto-fishing progress tick.
		/// </summary>
		private uint pregressTimerToken;

		private enum RollBuffState
		{
			Rolling,
			EndRolling
		}
	}
}
