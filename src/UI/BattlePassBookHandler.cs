/*
 * Drives the battle pass book panel: a horizontally scrolling list of reward columns, a header
 * with level, experience and season dates, a pinned panel for one big reward, and a left-side
 * gallery that dresses the player's 3D model. All data is read from XBattlePassDocument, which is
 * given a reference to this handler in Init, and RefreshInfo redraws the header and list from it.
 * TargetBookList is read in pairs: entry 2*i fills the top slot and entry 2*i+1 the bottom slot of
 * column i. Assigning CurLeftIndex rebuilds the gallery pins and reloads the model. Effects
 * created for reward icons are tracked in Fxlist and destroyed on hide or unload.
 */
using System;
using System.Collections.Generic;
using TALNEVEX;
using UILib;
using UnityEngine;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	internal class BattlePassBookHandler : DlgHandlerBase
	{
		private XBattlePassDocument _doc;

		private IXUIButton m_BtnRank;

		private IXUIButton m_BtnAdd;

		private IXUILabel m_TxtLevel;

		private IXUILabel m_TxtJiFen;

		private IXUILabel m_TxtTime;

		private IXUIProgress m_Progress;

		private IXUIButton m_BtnBuy;

		private IXUILabel m_Tips;

		private IXUIScrollView m_ScrollView;

		private IXUIWrapContent m_WrapContent;

		private IXUIPanel m_ItemPanel;

		private IXUISprite m_GoldLock;

		/// <summary>
		/// Column the list scrolls to when RefreshInfo runs with reset; it is the column whose top
		/// entry matches the current level, or 0 if none does.
		/// </summary>
		private int CurSelectListIndex;

		private Transform m_specialfree;

		private Transform m_specialgold;

		private IXUISprite m_special;

		private IXUILabel m_TxtTitle;

		private IXUIButton m_BtnTurnL;

		private IXUIButton m_BtnTurnR;

		private XUIPool m_IndexPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		/// <summary>
		/// Effect prefab paths come from config; each matching name field holds the path's last
		/// segment plus "(Clone)", the name Unity gives an instantiated copy, so SetBookItemInfo
		/// can find and reuse an effect instead of creating a second one.
		/// </summary>
		private string fxpath_bigreward = "";

		private string fxname_bigreward = "";

		private string fxpath_klq = "";

		private string fxname_klq = "";

		/// <summary>
		/// Every effect created by SetBookItemInfo, kept so ClearFx can destroy them all.
		/// </summary>
		private List<XFx> Fxlist = new List<XFx>();

		private IUIDummy m_DisplayAvatar;

		private IXUISprite m_DisplayPoint;

		/// <summary>
		/// Backing field for CurLeftIndex; an index into BattlePassDisplayList.
		/// </summary>
		private int m_curleftindex;

		/// <summary>
		/// Model rotation and scale, taken from the first and last three values of the display
		/// row's DisplayAngle; the rotation is also updated while the player drags the model.
		/// </summary>
		private Vector3 m_DummyAngle = Vector3.zero;

		private Vector3 m_DummyScale = Vector3.zero;

		private XDummy m_Dummy;

		private OutLook m_outLook;

		protected override string FileName
		{
			get
			{
				return "GameSystem/BattlePass/BattlePasBookFrame";
			}
		}

		/// <summary>
		/// The setter always calls RefreshIndexTab, which reloads the model for the selected entry,
		/// so any assignment acts as a refresh, even one with an unchanged value.
		/// </summary>
		private int CurLeftIndex
		{
			get
			{
				return this.m_curleftindex;
			}
			set
			{
				this.m_curleftindex = value;
				this.RefreshIndexTab();
			}
		}

		/// <summary>
		/// Created on first use, along with its display_fashion, so RefreshIndexData can clear and
		/// refill the fashion list without null checks; OnUnload drops it and the next access
		/// builds a fresh one.
		/// </summary>
		private OutLook outLook
		{
			get
			{
				if (this.m_outLook == null)
				{
					this.m_outLook = new OutLook();
				}
				if (this.m_outLook.display_fashion == null)
				{
					this.m_outLook.display_fashion = new OutLookDisplayFashion();
				}
				return this.m_outLook;
			}
		}

		protected override void Init()
		{
			base.Init();
			this.fxpath_bigreward = XSingleton<XGlobalConfig>.singleton.GetValue("BattlePassBookFxPath");
			// If the path has no '/', LastIndexOf gives -1, so the substring starts at 0 and the
			// whole path is used as the name.
			this.fxname_bigreward = this.fxpath_bigreward.Substring(this.fxpath_bigreward.LastIndexOf('/') + 1);
			this.fxname_bigreward = XSingleton<XCommon>.singleton.StringCombine(this.fxname_bigreward, "(Clone)");
			this.fxpath_klq = XSingleton<XGlobalConfig>.singleton.GetValue("BattlePassBookKLQFxPath");
			this.fxname_klq = this.fxpath_klq.Substring(this.fxpath_klq.LastIndexOf('/') + 1);
			this.fxname_klq = XSingleton<XCommon>.singleton.StringCombine(this.fxname_klq, "(Clone)");
			this._doc = XBattlePassDocument.Doc;
			// Lets the document reach this handler; OnUnload clears it so the document holds no
			// reference to an unloaded panel.
			this._doc.BookHandler = this;
			this._doc.BookDisplayList();
			Transform transform = this.PanelObject.transform.Find("Right/Top");
			this.m_BtnRank = (transform.Find("RankBtn").GetComponent("XUIButton") as IXUIButton);
			this.m_BtnRank.SetVisible(false);
			this.m_BtnAdd = (transform.Find("AddBtn").GetComponent("XUIButton") as IXUIButton);
			this.m_Progress = (transform.Find("ProgressBar").GetComponent("XUIProgress") as IXUIProgress);
			this.m_TxtLevel = (transform.Find("lv_num").GetComponent("XUILabel") as IXUILabel);
			this.m_TxtTime = (transform.Find("timeBg/Label").GetComponent("XUILabel") as IXUILabel);
			this.m_TxtJiFen = (transform.Find("jifen").GetComponent("XUILabel") as IXUILabel);
			this.m_BtnBuy = (this.PanelObject.transform.Find("Right/Btn").GetComponent("XUIButton") as IXUIButton);
			this.m_Tips = (this.PanelObject.transform.Find("Right/Tips").GetComponent("XUILabel") as IXUILabel);
			Transform transform2 = this.PanelObject.transform.Find("Right/middle");
			this.m_ScrollView = (transform2.Find("ScrollView").GetComponent("XUIScrollView") as IXUIScrollView);
			this.m_ItemPanel = (transform2.Find("ScrollView").GetComponent("XUIPanel") as IXUIPanel);
			this.m_WrapContent = (transform2.Find("ScrollView/Grid").GetComponent("XUIWrapContent") as IXUIWrapContent);
			Transform transform3 = transform2.Find("ScrollView/Grid/ItemTpl");
			this.m_specialfree = transform2.Find("rightbook/top");
			this.m_specialgold = transform2.Find("rightbook/bottom");
			this.m_special = (transform2.Find("rightbook").GetComponent("XUISprite") as IXUISprite);
			this.m_GoldLock = (transform2.Find("leftbook/book2/lock").GetComponent("XUISprite") as IXUISprite);
			this.m_TxtTitle = (this.PanelObject.transform.Find("Left/title/name").GetComponent("XUILabel") as IXUILabel);
			transform3 = this.PanelObject.transform.Find("Left/Pin/Tpl");
			this.m_IndexPool.SetupPool(transform3.parent.gameObject, transform3.gameObject, 2U, false);
			this.m_BtnTurnL = (this.PanelObject.transform.Find("Left/L").GetComponent("XUIButton") as IXUIButton);
			// Both turn buttons share OnTurnCluck, which tells them apart by this ID: 1 turns
			// left, anything else turns right.
			this.m_BtnTurnL.ID = 1UL;
			this.m_BtnTurnR = (this.PanelObject.transform.Find("Left/R").GetComponent("XUIButton") as IXUIButton);
			this.m_BtnTurnR.ID = 2UL;
			this.m_DisplayAvatar = (this.PanelObject.transform.Find("Left/display/avatar").GetComponent("UIDummy") as IUIDummy);
			this.m_DisplayPoint = (this.PanelObject.transform.Find("Left/display/Point").GetComponent("XUISprite") as IXUISprite);
		}

		public override void RegisterEvent()
		{
			base.RegisterEvent();
			this.m_BtnRank.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnRankClick));
			this.m_BtnAdd.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnAddClick));
			this.m_BtnBuy.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnBuyGoldBookClick));
			this.m_BtnTurnL.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnTurnCluck));
			this.m_BtnTurnR.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnTurnCluck));
			this.m_WrapContent.RegisterItemUpdateEventHandler(new WrapItemUpdateEventHandler(this.OnWrapContentUpdated));
			this.m_DisplayPoint.RegisterSpriteDragEventHandler(new SpriteDragEventHandler(this.OnAvatarDrag));
		}

		protected override void OnShow()
		{
			base.OnShow();
			// The avatar pool is allocated before CurLeftIndex is set, because the setter reaches
			// RefreshIndexData, which builds the model from m_dummPool.
			this.Alloc3DAvatarPool("BattlePassBookHandler", 1);
			this.CurLeftIndex = 0;
			this._doc.FetchBookInfo(true, false, false);
		}

		public override void StackRefresh()
		{
			base.StackRefresh();
			XSingleton<X3DAvatarMgr>.singleton.EnableCommonDummy(this.m_Dummy, this.m_DisplayAvatar, true);
			this._doc.FetchBookInfo(false, false, false);
		}

		protected override void OnHide()
		{
			base.OnHide();
			// The model goes back to the pool and the reference is dropped so a later show creates
			// a new one; effects are destroyed because their parent items may be reused.
			this.Return3DAvatarPool();
			this.m_Dummy = null;
			this.ClearFx();
		}

		public override void OnUnload()
		{
			base.OnUnload();
			this.Return3DAvatarPool();
			this.m_Dummy = null;
			this.ClearFx();
			// Unlike OnHide, unloading also detaches the handler from the document and discards
			// the cached outlook.
			this._doc.BookHandler = null;
			this.m_outLook = null;
		}

		private bool OnRankClick(IXUIButton btn)
		{
			return true;
		}

		private bool OnAddClick(IXUIButton btn)
		{
			// The guard also keeps MaxLevel - Level below from wrapping around as an unsigned
			// value when Level has reached the cap.
			if (this._doc.Level >= this._doc.MaxLevel)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("BattlePassLevelMaxTips"), "fece00");
				return true;
			}
			// Levels affordable from bag items, capped by the levels left. Example: 25 items at
			// rate 10 gives 2 by integer division; with MaxLevel 50 and Level 49 the cap is 1, so
			// 1 is passed on.
			int num = (int)Math.Min(XSingleton<XGame>.singleton.Doc.XBagDoc.GetItemCount(this._doc.BattlePassBuyExpItem) / (ulong)((long)this._doc.BattlePassBuyExpRate), (ulong)this._doc.MaxLevel - (ulong)this._doc.Level);
			UICommon.DlgBase<BattlePassLevelUpView, BattlePassLevelUpBehaviour>.singleton.Set(num, (int)this._doc.Level);
			return true;
		}

		private bool OnBuyGoldBookClick(IXUIButton btn)
		{
			UICommon.DlgBase<BattlePassBuyView, BattlePassBuyBehaviour>.singleton.SetVisibleWithAnimation(true, null);
			return true;
		}

		private bool OnAvatarDrag(Vector2 delta)
		{
			if (this.m_Dummy != null)
			{
				// Horizontal drag spins the model about its vertical axis at half a degree per
				// unit; dragging 40 to the right turns it by -20 degrees.
				this.m_Dummy.EngineObject.Rotate(Vector3.up, -delta.x / 2f);
				this.m_DummyAngle = this.m_Dummy.EngineObject.LocalEulerAngles;
			}
			return true;
		}

		public void RefreshInfo(bool reset)
		{
			// With no book entries there is nothing to draw, so the header is left as it was.
			if (this._doc.TargetBookList.Count == 0)
			{
				return;
			}
			this.m_TxtLevel.SetText(this._doc.Level.ToString());
			this.m_TxtJiFen.SetText(XSingleton<XCommon>.singleton.StringCombine(this._doc.Exp.ToString(), "/", this._doc.BattlePassExpPerLevel.ToString()));
			// Fraction of the current level filled: Exp 30 with 100 per level gives 0.3.
			this.m_Progress.value = 1f * (float)this._doc.Exp / (float)this._doc.BattlePassExpPerLevel;
			// Owners of the gold pass see no lock on the second book and no buy button.
			this.m_GoldLock.SetVisible(this._doc.Type != BattlePassType.kBattlePass_Gold);
			this.m_BtnBuy.SetVisible(this._doc.Type != BattlePassType.kBattlePass_Gold);

			// Start and end times are seconds since the Unix epoch, converted to local time and
			// shown as year.month.day.
			DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0);
			dateTime = dateTime.AddSeconds((double)this._doc.StartTime);
			dateTime = dateTime.ToLocalTime();
			string arg = dateTime.ToString("yyyy.MM.dd");
			dateTime = new DateTime(1970, 1, 1, 0, 0, 0);
			dateTime = dateTime.AddSeconds((double)this._doc.EndTime);
			dateTime = dateTime.ToLocalTime();
			string arg2 = dateTime.ToString("yyyy.MM.dd");
			this.m_TxtTime.SetText(XSingleton<XCommon>.singleton.StringCombine(arg.ToString(), "-", arg2.ToString()));
			if (reset)
			{
				this.CurSelectListIndex = 0;
				// Steps by two because entries come in pairs; the list must have an even count or
				// TargetBookList[i + 1] goes out of range. A level match at i = 6 selects column
				// 3.
				for (int i = 0; i < this._doc.TargetBookList.Count; i += 2)
				{
					BattlePassBookData battlePassBookData = this._doc.TargetBookList[i];
					BattlePassBookData battlePassBookData2 = this._doc.TargetBookList[i + 1];
					if (battlePassBookData.level == this._doc.Level)
					{
						this.CurSelectListIndex = i / 2;
						break;
					}
				}
			}
			this.RefreshList(reset);
		}

		private void RefreshList(bool reset = false)
		{
			// One wrap item per pair of entries.
			this.m_WrapContent.SetContentCount(this._doc.TargetBookList.Count / 2, false);
			if (reset)
			{
				// Scroll position is the selected column as a fraction of all columns: column 3 of
				// 10 gives 0.3.
				this.m_ScrollView.SetDragPositionX((float)this.CurSelectListIndex * 1f / (float)(this._doc.TargetBookList.Count / 2));
			}
		}

		private void OnWrapContentUpdated(Transform t, int index)
		{
			GameObject gameObject = t.gameObject;
			// Wrap index is a column; its entries sit at 2 * index and 2 * index + 1.
			int num = 2 * index;
			IXUILabel ixuilabel = gameObject.transform.Find("titleBg/rank_select").GetComponent("XUILabel") as IXUILabel;
			IXUILabel ixuilabel2 = gameObject.transform.Find("titleBg_select/rank_select").GetComponent("XUILabel") as IXUILabel;
			BattlePassBookData battlePassBookData = this._doc.TargetBookList[num];
			BattlePassBookData battlePassBookData2 = this._doc.TargetBookList[num + 1];
			ixuilabel.SetText("Lv." + battlePassBookData.level.ToString());
			ixuilabel2.SetText("Lv." + battlePassBookData.level.ToString());
			Transform transform = gameObject.transform.Find("top");
			Transform transform2 = gameObject.transform.Find("bottom");
			// An entry marked isempty hides its slot entirely and is not drawn.
			transform.gameObject.SetActive(!battlePassBookData.isempty);
			transform2.gameObject.SetActive(!battlePassBookData2.isempty);
			if (!battlePassBookData.isempty)
			{
				this.SetBookItemInfo(transform, battlePassBookData, index);
			}
			if (!battlePassBookData2.isempty)
			{
				this.SetBookItemInfo(transform2, battlePassBookData2, index);
			}
			GameObject gameObject2 = gameObject.transform.Find("fx").gameObject;
			GameObject gameObject3 = gameObject.transform.Find("titleBg_select").gameObject;
			// The column for the player's current level gets the effect and the highlighted title.
			gameObject2.SetActive(battlePassBookData.level == this._doc.Level);
			gameObject3.SetActive(battlePassBookData.level == this._doc.Level);
			// Runs on every item update, so the pinned big-reward panel follows the list as it
			// scrolls.
			this.SetSpecialRewardInfo();
		}

		/// <summary>
		/// Draws one reward slot; index is the column for list items and -1 for the pinned panel,
		/// which gets no click handlers and no effects.
		/// </summary>
		private void SetBookItemInfo(Transform t, BattlePassBookData data, int index)
		{
			GameObject gameObject = t.Find("black").gameObject;
			GameObject gameObject2 = t.Find("ylq").gameObject;
			GameObject gameObject3 = t.Find("lock").gameObject;
			// Three states: locked shows lock and dark cover; unlocked and claimable shows
			// neither; unlocked and not claimable shows the claimed mark.
			gameObject2.SetActive(!data.islock && !data.canget);
			gameObject3.SetActive(data.islock);
			gameObject.SetActive(data.islock);
			IXUISprite ixuisprite = t.Find("Icon").GetComponent("XUISprite") as IXUISprite;
			ixuisprite.ID = (ulong)((long)index);
			// Draws the item from the first reward entry's two values.
			XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(t.gameObject, (int)data.row.Reward[0, 0], (int)data.row.Reward[0, 1], false);
			ixuisprite.SetGrey(!data.islock || index == -1);
			// Claimable icons send data.Id to OnGetRewardClick; the other two cases store the
			// reward's item ID and open the common item view.
			if (index >= 0)
			{
				if (data.canget)
				{
					ixuisprite.ID = (ulong)data.Id;
					ixuisprite.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnGetRewardClick));
				}
				else if (data.islock)
				{
					ixuisprite.ID = (ulong)data.row.Reward[0, 0];
					ixuisprite.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick));
				}
				else if (!data.canget && !data.islock)
				{
					ixuisprite.ID = (ulong)data.row.Reward[0, 0];
					ixuisprite.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick));
				}
			}
			if (index < 0)
			{
				return;
			}
			// A nonzero IsFx marks a highlighted reward; an existing effect child is switched back
			// on, otherwise one is created and tracked in Fxlist.
			if (data.row.IsFx != 0U)
			{
				t.Find("fx").gameObject.SetActive(true);
				Transform transform = t.Find("fx").Find(this.fxname_bigreward);
				if (transform != null)
				{
					transform.gameObject.SetActive(true);
				}
				else
				{
					Transform transform2 = t.Find("fx");
					XFx xfx = XSingleton<XFxMgr>.singleton.CreateUIFx(this.fxpath_bigreward, transform2, false);
					this.Fxlist.Add(xfx);
				}
			}
			else
			{
				t.Find("fx").gameObject.SetActive(false);
			}
			// Claimable rewards get the second effect, reused or created the same way.
			if (data.canget)
			{
				t.Find("fx1").gameObject.SetActive(true);
				Transform transform3 = t.Find("fx1").Find(this.fxname_klq);
				if (transform3 != null)
				{
					transform3.gameObject.SetActive(true);
					return;
				}
				Transform transform4 = t.Find("fx1");
				XFx xfx2 = XSingleton<XFxMgr>.singleton.CreateUIFx(this.fxpath_klq, transform4, false);
				this.Fxlist.Add(xfx2);
				return;
			}
			else
			{
				t.Find("fx1").gameObject.SetActive(false);
			}
		}

		private void SetSpecialRewardInfo()
		{
			float x = this.m_ScrollView.gameObject.transform.localPosition.x;
			// Picks which big reward to pin from the list's horizontal position: x = 188 gives
			// (388 - 188) / 100 = 2; x = 500 gives ceil(-1.12) = -1, clamped to 0 below.
			int num = (int)Math.Ceiling((double)((388f - x) / 100f));
			if (num >= this._doc.BigRewardIndexList.Count)
			{
				// Clamped to the valid range; BigRewardIndexList must hold at least one entry, or
				// index 0 is out of range.
				num = this._doc.BigRewardIndexList.Count - 1;
			}
			if (num < 0)
			{
				num = 0;
			}
			// The big-reward list stores column numbers, which map to the entry pair 2 * column
			// and 2 * column + 1.
			int num2 = this._doc.BigRewardIndexList[num];
			BattlePassBookData battlePassBookData = this._doc.TargetBookList[2 * num2];
			BattlePassBookData battlePassBookData2 = this._doc.TargetBookList[2 * num2 + 1];
			(this.m_special.transform.Find("titleBg/rank").GetComponent("XUILabel") as IXUILabel).SetText("Lv." + battlePassBookData.level.ToString());
			this.m_specialfree.gameObject.SetActive(!battlePassBookData.isempty);
			this.m_specialgold.gameObject.SetActive(!battlePassBookData2.isempty);
			if (!battlePassBookData.isempty)
			{
				this.SetBookItemInfo(this.m_specialfree, battlePassBookData, -1);
			}
			if (!battlePassBookData2.isempty)
			{
				this.SetBookItemInfo(this.m_specialgold, battlePassBookData2, -1);
			}
			// Stores the column so OnSelectSpecialClick can scroll the list to it.
			this.m_special.ID = (ulong)((uint)num2);
			this.m_special.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnSelectSpecialClick));
		}

		private void OnSelectSpecialClick(IXUISprite sp)
		{
			int num = (int)sp.ID;
			// Panel offset and position shift by the same amount in opposite directions, so their
			// x values always sum to 189. Column 2: offset x = -296 + 300 = 4, position x = 485 -
			// 300 = 185; y and z are kept.
			this.m_ItemPanel.offset = new Vector2((float)(-296 + 100 * (num + 1)), this.m_ItemPanel.offset.y);
			this.m_ItemPanel.gameObject.transform.localPosition = new Vector3((float)(485 - (num + 1) * 100), this.m_ScrollView.gameObject.transform.localPosition.y, this.m_ScrollView.gameObject.transform.localPosition.z);
		}

		private void OnGetRewardClick(IXUISprite sp)
		{
			// The icon's ID was set to the entry's Id in SetBookItemInfo when it was claimable.
			uint ID = (uint)sp.ID;
			this._doc.FetchBookReward(ID);
		}

		private void RefreshIndexTab()
		{
			int count = this._doc.BattlePassDisplayList.Count;
			// Pins are centred on zero, each a template width plus 10 apart. With width w: 3 pins
			// start at -w, giving -w, 0, w; 4 pins start at -(2w - w/2), giving -1.5w, -0.5w,
			// 0.5w, 1.5w.
			float num = this.m_IndexPool.TplWidth + 10f;
			float num2 = (float)(count / 2) * num;
			if (count % 2 == 0)
			{
				num2 -= num / 2f;
			}
			num2 = -num2;
			// Every pin is returned and fetched again, so the row always matches the current
			// display list length.
			this.m_IndexPool.ReturnAll(false);
			for (int i = 0; i < count; i++)
			{
				GameObject gameObject = this.m_IndexPool.FetchGameObject(false);
				gameObject.transform.localPosition = new Vector3(num2 + (float)i * num, 0f, 0f);
				// Only the selected pin shows its marker, and only that pin triggers a model
				// reload.
				gameObject.transform.Find("Sprite").gameObject.SetActive(i == this.CurLeftIndex);
				if (i == this.CurLeftIndex)
				{
					this.RefreshIndexData();
				}
			}
		}

		private bool OnTurnCluck(IXUIButton btn)
		{
			// Index stays within 0 to count - 1; presses at either end do nothing.
			if ((int)btn.ID == 1)
			{
				if (this.CurLeftIndex > 0)
				{
					this.CurLeftIndex--;
				}
			}
			else if (this.CurLeftIndex < this._doc.BattlePassDisplayList.Count - 1)
			{
				this.CurLeftIndex++;
			}
			return true;
		}

		private void RefreshIndexData()
		{
			BattlePassDisplay.RowData rowData = this._doc.BattlePassDisplayList[this.CurLeftIndex];
			this.m_TxtTitle.SetText(rowData.DisplayName);
			uint[] array = null;
			array = rowData.DisplaySlot;
			// Without display slots only the title changes; angle, scale and model stay as they
			// were.
			if (array == null)
			{
				return;
			}
			// DisplayAngle must hold at least six values: three Euler angles, then three scale
			// factors.
			this.m_DummyAngle = new Vector3((float)rowData.DisplayAngle[0], (float)rowData.DisplayAngle[1], (float)rowData.DisplayAngle[2]);
			this.m_DummyScale = new Vector3((float)rowData.DisplayAngle[3], (float)rowData.DisplayAngle[4], (float)rowData.DisplayAngle[5]);
			List<uint> list = new List<uint>();
			for (int i = 0; i < array.Length; i++)
			{
				list.Add(array[i]);
			}
			this.m_DisplayAvatar.transform.localScale = this.m_DummyScale;
			XPlayerAttributes xplayerData = XSingleton<XAttributeMgr>.singleton.XPlayerData;
			if (xplayerData != null)
			{
				// The outlook's fashion list is replaced by this entry's slots, so the model shows
				// only them.
				this.outLook.display_fashion.display_fashions.Clear();
				this.outLook.display_fashion.display_fashions.AddRange(list);
				// Needs the player's attributes for role ID and profession; without them the model
				// is not rebuilt.
				this.m_Dummy = XSingleton<X3DAvatarMgr>.singleton.CreateCommonRoleDummy(this.m_dummPool, xplayerData.RoleID, (uint)xplayerData.Profession, this.outLook, this.m_DisplayAvatar, this.m_Dummy);
				this.m_Dummy.EngineObject.LocalEulerAngles = this.m_DummyAngle;
			}
		}

		private void ClearFx()
		{
			// Destroys every tracked effect and empties the list so later redraws create new ones.
			for (int i = 0; i < this.Fxlist.Count; i++)
			{
				XSingleton<XFxMgr>.singleton.DestroyFx(this.Fxlist[i], true);
			}
			this.Fxlist.Clear();
		}
	}
}
