/*
 * Shows two roles side by side with their 3D models, companion sprite models, names and class
 * icons, and lets the user vote for one side at an item cost, add either as a friend, or request a
 * new pair. Init parses a tiered reward list and the vote cost from config and stores the dialog
 * in the document's vsdlg field. Refresh reads the document's VsServerData, rebuilds each side
 * through SetRoleFrame, and shows the reward tier matching the ticket count. SetDummyAni plays one
 * side's animation and schedules Refresh for when it ends. The dzlock flag set by a vote blocks
 * further votes and swaps until that Refresh clears it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UILib;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI.UICommon;
namespace XMainClient.UI
{
	internal class WeekFashionVs : DlgBase<WeekFashionVs, WeekFashionVsBehaviour>
	{
		private XWeekFashionShowDocument doc;

		/// <summary>
		/// Reward tiers as (ticket threshold, item id, item count), in config order.
		/// </summary>
		private List<XTuple<int, int, int>> reward;

		/// <summary>
		/// Role model and companion sprite model for each side; the sprite dummy may be null when
		/// the role has no sprite.
		/// </summary>
		private XDummy leftdummy = null;

		private XDummy lspritedummy = null;

		private XDummy rightdummy = null;

		private XDummy rspritedummy = null;

		/// <summary>
		/// Role ids last shown on each side; SetDummyAni compares against leftid to choose the side
		/// to animate.
		/// </summary>
		private ulong leftid = 0uL;

		private ulong rightid = 0uL;

		/// <summary>
		/// Disappear animation names from each role's presentation row, played by SetDummyAni.
		/// </summary>
		private string leftani;

		private string rightani;

		/// <summary>
		/// Handle of the timer that calls Refresh after a vote animation; 0 means none pending.
		/// </summary>
		private uint timeloken;

		/// <summary>
		/// Unsigned horizontal offset of the dzfx effect, mirrored to the left or right side by
		/// SetDummyAni.
		/// </summary>
		private float dzfx_x;

		/// <summary>
		/// Set by a vote click and cleared only in Refresh; while set, vote and swap clicks do
		/// nothing.
		/// </summary>
		private bool dzlock;

		/// <summary>
		/// True for one second after an accepted swap click, cleared by SetDelayTime.
		/// </summary>
		private bool delaytime;

		private uint delaytoken;

		/// <summary>
		/// Item id and count spent on one vote, read from "CharmShowLikeItem" as "id=count".
		/// </summary>
		private int goodid;

		private int goodcount;

		public override string fileName
		{
			get
			{
				return "Overseas/WeekFashionShowVS";
			}
		}

		public override bool pushstack
		{
			get
			{
				return true;
			}
		}

		public override bool hideMainMenu
		{
			get
			{
				return true;
			}
		}

		public override bool fullscreenui
		{
			get
			{
				return true;
			}
		}

		protected override void Init()
		{
			base.Init();
			this.doc = XDocuments.GetSpecificDocument<XWeekFashionShowDocument>(XWeekFashionShowDocument.uuID);
			this.doc.vsdlg = this;
			// Entries are '|'-separated, each "threshold=item=count"; e.g. "10=100=2|20=200=3"
			// yields tiers (10,100,2) then (20,200,3), and Refresh relies on this order.
			string[] array = XSingleton<XGlobalConfig>.singleton.GetValue("WeekFashionTicketReward").Split(new char[]
			{
				'|'
			});
			this.reward = new List<XTuple<int, int, int>>();
			for (int i = 0; i < array.Length; i++)
			{
				string[] array2 = array[i].Split(new char[]
				{
					'='
				});
				this.reward.Add(new XTuple<int, int, int>(int.Parse(array2[0]), int.Parse(array2[1]), int.Parse(array2[2])));
			}
			// Taking the absolute value lets SetDummyAni place the effect at -x or +x whatever
			// sign the layout has.
			this.dzfx_x = this.uiBehaviour.dzfx.localPosition.x;
			this.dzfx_x = Mathf.Abs(this.dzfx_x);
			this.dzlock = false;
			this.delaytime = false;
			string[] array3 = XSingleton<XGlobalConfig>.singleton.GetValue("CharmShowLikeItem").Split(new char[]
			{
				'='
			});
			this.goodid = int.Parse(array3[0]);
			this.goodcount = int.Parse(array3[1]);
		}

		public override void RegisterEvent()
		{
			base.RegisterEvent();
			this.uiBehaviour.changebtn.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnChangeClick));
			// Both sides share one handler; the button ID, set to the role id in SetRoleFrame,
			// tells them apart.
			this.uiBehaviour.left.add.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnAddClick));
			this.uiBehaviour.right.add.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnAddClick));
			this.uiBehaviour.left.good.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnGoodClick));
			this.uiBehaviour.right.good.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnGoodClick));
			this.uiBehaviour.help.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnHelpClick));
			this.uiBehaviour.close.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnCloseClick));
			// Dragging either frame rotates that side's role and sprite dummies together.
			this.uiBehaviour.left.CharacterFrame.RegisterSpriteDragEventHandler(new SpriteDragEventHandler(this._OnLeftCharacterDrag));
			this.uiBehaviour.right.CharacterFrame.RegisterSpriteDragEventHandler(new SpriteDragEventHandler(this._OnRightCharacterDrag));
		}

		public override void StackRefresh()
		{
			base.StackRefresh();
			// Re-enables all four dummies when the dialog returns to the top of the stack.
			XSingleton<X3DAvatarMgr>.singleton.EnableCommonDummy(this.leftdummy, this.m_uiBehaviour.left.snap, true);
			XSingleton<X3DAvatarMgr>.singleton.EnableCommonDummy(this.rightdummy, this.m_uiBehaviour.right.snap, true);
			XSingleton<X3DAvatarMgr>.singleton.EnableCommonDummy(this.lspritedummy, this.m_uiBehaviour.left.spritesnap, true);
			XSingleton<X3DAvatarMgr>.singleton.EnableCommonDummy(this.rspritedummy, this.m_uiBehaviour.right.spritesnap, true);
		}

		protected override void OnHide()
		{
			base.OnHide();
			// Dummies go back to the pool and references are cleared so the next show builds new
			// ones; both timers are killed so Refresh or SetDelayTime cannot fire on a hidden
			// dialog.
			this.Return3DAvatarPool();
			this.leftdummy = null;
			this.rightdummy = null;
			this.lspritedummy = null;
			this.rspritedummy = null;
			this.delaytime = false;
			if (this.timeloken != 0u)
			{
				XSingleton<XTimerMgr>.singleton.KillTimer(this.timeloken);
			}
			if (this.delaytoken != 0u)
			{
				XSingleton<XTimerMgr>.singleton.KillTimer(this.delaytoken);
			}
			this.delaytoken = 0u;
			this.timeloken = 0u;
		}

		protected override void OnUnload()
		{
			base.OnUnload();
			this.Return3DAvatarPool();
			this.leftdummy = null;
			this.rightdummy = null;
			this.lspritedummy = null;
			this.rspritedummy = null;
			if (this.timeloken != 0u)
			{
				XSingleton<XTimerMgr>.singleton.KillTimer(this.timeloken);
			}
			if (this.delaytoken != 0u)
			{
				XSingleton<XTimerMgr>.singleton.KillTimer(this.delaytoken);
			}
			this.delaytoken = 0u;
			this.timeloken = 0u;
		}

		protected override void OnShow()
		{
			base.OnShow();
			// The pool must exist before Refresh, because SetRoleFrame creates dummies from
			// m_dummPool.
			this.Alloc3DAvatarPool("WeekFashionVs");
			this.Refresh(null);
		}

		private bool _OnLeftCharacterDrag(Vector2 delta)
		{
			if (this.leftdummy != null && !this.leftdummy.Deprecated)
			{
				// Rotation is half the drag and opposite in sign; a 10-pixel drag to the right
				// turns the model by -5.
				XSingleton<X3DAvatarMgr>.singleton.RotateDummy(this.leftdummy, -delta.x / 2f);
			}
			if (this.lspritedummy != null && !this.lspritedummy.Deprecated)
			{
				XSingleton<X3DAvatarMgr>.singleton.RotateDummy(this.lspritedummy, -delta.x / 2f);
			}
			return true;
		}

		private bool _OnRightCharacterDrag(Vector2 delta)
		{
			if (this.rightdummy != null && !this.rightdummy.Deprecated)
			{
				XSingleton<X3DAvatarMgr>.singleton.RotateDummy(this.rightdummy, -delta.x / 2f);
			}
			if (this.rspritedummy != null && !this.rspritedummy.Deprecated)
			{
				XSingleton<X3DAvatarMgr>.singleton.RotateDummy(this.rspritedummy, -delta.x / 2f);
			}
			return true;
		}

		private bool OnCloseClick(IXUIButton btn)
		{
			base.SetVisibleWithAnimation(false, null);
			return true;
		}

		private void OnHelpClick(IXUISprite spr)
		{
			XCommonHelpTipView.singleton.ShowHelp(XStringDefineProxy.GetString("WeekFashionVSHelpTitle"), XStringDefineProxy.GetString("WeekFashionVSHelpDesc"), 40);
		}

		private bool OnAddClick(IXUIButton btn)
		{
			// The ID holds the role id assigned in SetRoleFrame.
			ulong iD = btn.ID;
			this.doc.AddFriend(iD);
			return true;
		}

		private void OnGoodClick(IXUISprite spr)
		{
			if (this.dzlock)
			{
				return;
			}
			// With goodcount 1 and none of the item owned, a tip shows and no vote is sent.
			if (XBagDocument.BagDoc.GetItemCount(this.goodid) < (ulong)((long)this.goodcount))
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("ERR_ITEM_NOT_ENOUGH"), "fece00");
				return;
			}
			ulong iD = spr.ID;
			this.doc.GoodClick(iD);
			// Locked after sending; Refresh, reached through SetDummyAni's timer or OnShow,
			// unlocks it.
			this.dzlock = true;
		}

		private bool OnChangeClick(IXUIButton btn)
		{
			if (this.dzlock)
			{
				return false;
			}
			// A second swap within one second of the last accepted one only shows a tip.
			if (this.delaytime)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("TITILE_QUIKE"), "fece00");
				return false;
			}
			this.doc.OnChangeClick();
			this.delaytime = true;
			// The handle is kept so OnHide and OnUnload can kill the timer.
			this.delaytoken = XSingleton<XTimerMgr>.singleton.SetTimer(1f, new XTimerMgr.ElapsedEventHandler(this.SetDelayTime), null);
			return true;
		}

		private void SetDelayTime(object o)
		{
			this.delaytime = false;
		}

		public void Refresh(object o = null)
		{
			// Unlocks voting and cancels any pending animation timer, so a direct call overrides a
			// scheduled one.
			this.dzlock = false;
			if (this.timeloken != 0u)
			{
				XSingleton<XTimerMgr>.singleton.KillTimer(this.timeloken);
			}
			this.timeloken = 0u;
			this.uiBehaviour.dzfx.gameObject.SetActive(false);
			WeekFashionVsData vsServerData = this.doc.VsServerData;
			// A null side leaves that panel showing its previous role.
			if (vsServerData.left != null)
			{
				this.SetRoleFrame(vsServerData.left, this.uiBehaviour.left, true);
			}
			if (vsServerData.right != null)
			{
				this.SetRoleFrame(vsServerData.right, this.uiBehaviour.right, false);
			}
			XTuple<int, int, int> xTuple = null;
			// Picks the first tier whose threshold exceeds ticketnum, else the last; with
			// thresholds 10 and 20, 5 tickets show "5/10", 15 show "15/20" and 25 show "25/20".
			for (int i = 0; i < this.reward.Count; i++)
			{
				if (vsServerData.ticketnum < this.reward[i].Item1)
				{
					xTuple = this.reward[i];
					break;
				}
				if (i == this.reward.Count - 1)
				{
					xTuple = this.reward[i];
				}
			}
			this.uiBehaviour.rewardlabel.SetText(vsServerData.ticketnum.ToString() + "/" + xTuple.Item1.ToString());
			// Draws the chosen tier's item and count, and makes the icon open that item's info on
			// click.
			XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(this.uiBehaviour.reward.gameObject, xTuple.Item2, xTuple.Item3, false);
			XSingleton<UiUtility>.singleton.SetItemClick(this.uiBehaviour.reward, xTuple.Item2);
			this.uiBehaviour.time.SetText(XStringDefineProxy.GetString("WeekFashionVSTime"));
		}

		public void SetRoleFrame(WeekFashionRoleData data, WeekFashionRolePanel panel, bool left)
		{
			// The add button is hidden for roles already on the friend list.
			panel.add.gameObject.SetActive(!data.isfriend);
			panel.add.ID = data.roleid;
			panel.good.ID = data.roleid;
			// Only the last decimal digit of pro is used; pro 23 selects presentation 3 and the
			// head sprite "teamhead_03".
			XEntityPresentation.RowData byPresentID = XSingleton<XEntityMgr>.singleton.EntityInfo.GetByPresentID((uint)data.pro % 10u);
			if (left)
			{
				this.leftid = data.roleid;
				this.leftani = byPresentID.Disappear;
			}
			else
			{
				this.rightid = data.roleid;
				this.rightani = byPresentID.Disappear;
			}
			// Without unit data both dummies of this side are disabled, but name and icon are
			// still set below.
			if (data.unit != null)
			{
				if (left)
				{
					// Re-enables the side's existing dummies, then passes the current dummy to the
					// create call and keeps what it returns.
					XSingleton<X3DAvatarMgr>.singleton.EnableCommonDummy(this.leftdummy, this.m_uiBehaviour.left.snap, true);
					XSingleton<X3DAvatarMgr>.singleton.EnableCommonDummy(this.lspritedummy, this.m_uiBehaviour.left.spritesnap, true);
				}
				else
				{
					XSingleton<X3DAvatarMgr>.singleton.EnableCommonDummy(this.rightdummy, this.m_uiBehaviour.right.snap, true);
					XSingleton<X3DAvatarMgr>.singleton.EnableCommonDummy(this.rspritedummy, this.m_uiBehaviour.right.spritesnap, true);
				}
				if (left)
				{
					this.leftdummy = XSingleton<X3DAvatarMgr>.singleton.CreateCommonRoleDummy(this.m_dummPool, data.unit, panel.snap, this.leftdummy);
					XSpriteSystemDocument specificDocument = XDocuments.GetSpecificDocument<XSpriteSystemDocument>(XSpriteSystemDocument.uuID);
					SpriteTable.RowData bySpriteID = null;
					// Only the first sprite in the unit's list is shown.
					if (data.unit.sprites != null && data.unit.sprites.Count > 0)
					{
						bySpriteID = specificDocument._SpriteTable.GetBySpriteID(data.unit.sprites[0].SpriteID);
					}
					if (bySpriteID != null)
					{
						this.lspritedummy = XSingleton<X3DAvatarMgr>.singleton.CreateCommonEntityDummy(this.m_dummPool, bySpriteID.SpriteModelID, this.m_uiBehaviour.left.spritesnap, this.lspritedummy, 1f);
					}
					else if (this.lspritedummy != null)
					{
						// With no sprite row, the old sprite dummy is destroyed and nulled so drag
						// handlers skip it.
						XSingleton<X3DAvatarMgr>.singleton.DestroyDummy(this.m_dummPool, this.lspritedummy);
						this.lspritedummy = null;
					}
				}
				else
				{
					this.rightdummy = XSingleton<X3DAvatarMgr>.singleton.CreateCommonRoleDummy(this.m_dummPool, data.unit, panel.snap, this.rightdummy);
					// Mirrors the left-side branch for the right panel and fields.
					XSpriteSystemDocument specificDocument2 = XDocuments.GetSpecificDocument<XSpriteSystemDocument>(XSpriteSystemDocument.uuID);
					SpriteTable.RowData bySpriteID2 = null;
					if (data.unit.sprites != null && data.unit.sprites.Count > 0)
					{
						bySpriteID2 = specificDocument2._SpriteTable.GetBySpriteID(data.unit.sprites[0].SpriteID);
					}
					if (bySpriteID2 != null)
					{
						this.rspritedummy = XSingleton<X3DAvatarMgr>.singleton.CreateCommonEntityDummy(this.m_dummPool, bySpriteID2.SpriteModelID, this.m_uiBehaviour.right.spritesnap, this.rspritedummy, 1f);
					}
					else if (this.rspritedummy != null)
					{
						XSingleton<X3DAvatarMgr>.singleton.DestroyDummy(this.m_dummPool, this.rspritedummy);
						this.rspritedummy = null;
					}
				}
			}
			else if (left)
			{
				XSingleton<X3DAvatarMgr>.singleton.EnableCommonDummy(this.leftdummy, this.m_uiBehaviour.left.snap, false);
				XSingleton<X3DAvatarMgr>.singleton.EnableCommonDummy(this.lspritedummy, this.m_uiBehaviour.left.spritesnap, false);
			}
			else
			{
				XSingleton<X3DAvatarMgr>.singleton.EnableCommonDummy(this.rightdummy, this.m_uiBehaviour.right.snap, false);
				XSingleton<X3DAvatarMgr>.singleton.EnableCommonDummy(this.rspritedummy, this.m_uiBehaviour.right.spritesnap, false);
			}
			panel.rolename.SetText(data.rolename);
			panel.spr.SetSprite("teamhead_0" + (data.pro % 10).ToString());
		}

		public void SetDummyAni(ulong roleid)
		{
			// Any roleid other than leftid is handled as the right side.
			this.uiBehaviour.dzfx.gameObject.SetActive(true);
			if (roleid == this.leftid)
			{
				// The timer length comes from this call, so Refresh runs when the Disappear
				// animation ends, hiding dzfx and clearing dzlock.
				float animationGetLength = this.leftdummy.SetAnimationGetLength(this.leftani);
				this.leftdummy.PlaySpecifiedState("Stand");
				this.timeloken = XSingleton<XTimerMgr>.singleton.SetTimer(animationGetLength, new XTimerMgr.ElapsedEventHandler(this.Refresh), null);
				// The effect sits at -dzfx_x over the left role and at +dzfx_x over the right,
				// keeping its y.
				this.uiBehaviour.dzfx.transform.localPosition = new Vector3(-this.dzfx_x, this.uiBehaviour.dzfx.transform.localPosition.y, 0f);
			}
			else
			{
				float animationGetLength2 = this.rightdummy.SetAnimationGetLength(this.rightani);
				this.rightdummy.PlaySpecifiedState("Stand");
				this.timeloken = XSingleton<XTimerMgr>.singleton.SetTimer(animationGetLength2, new XTimerMgr.ElapsedEventHandler(this.Refresh), null);
				this.uiBehaviour.dzfx.transform.localPosition = new Vector3(this.dzfx_x, this.uiBehaviour.dzfx.transform.localPosition.y, 0f);
			}
		}
	}
}
