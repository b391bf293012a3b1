/*
 * Drives the weekly fashion show screen, which shows a player model and an optional companion
 * model, the viewer's rank, the next ticket reward tier and a star count. Button clicks are sent
 * to other dialogs or to the document. Init links the document both ways and parses the ticket
 * reward tiers from global config. Opening or returning to the screen asks the document for fresh
 * info, while Refresh and RefreshButton read the document's ServerData to redraw. Both model
 * dummies come from the pool allocated in OnShow and are dropped when the screen hides or unloads.
 */
using System;
using UnityEngine;
using UILib;
using System.Collections.Generic;
using XUtliPoolLib;
namespace XMainClient
{
	namespace UI
	{
		internal class WeekFashionShowDlg : UICommon.DlgBase<WeekFashionShowDlg, WeekFashionShowBehaviour>
		{
			private XWeekFashionShowDocument doc;
			private XDummy dummy;
			private XDummy spritedummy;
			/// <summary>
			/// Reward tiers are kept in config order, each holding a ticket threshold and then two
			/// values passed to the item drawer. Refresh picks one tier by comparing the ticket
			/// count with the first value.
			/// </summary>
			private List<XTuple<int, int, int>> reward; 
			protected override void Init()
			{
				base.Init();
				doc = XDocuments.GetSpecificDocument<XWeekFashionShowDocument>(XWeekFashionShowDocument.uuID);
				// Stores this dialog on the document so the document side can reach it.
				doc.dlg = this;
                // The config string is split on '|' into tiers, and each tier is split on '=' into
                // three integers. A tier with fewer than three parts, or with a non-numeric part,
                // makes this loop throw.
                string[] rewards = XSingleton<XGlobalConfig>.singleton.GetValue("WeekFashionTicketReward").Split(new char[]{'|'});
                reward=new List<XTuple<int, int, int>>();
                for (int i = 0; i < rewards.Length; i++)
                {
                    string[] rew = rewards[i].Split(new char[]{'='});
                    reward.Add(new XTuple<int, int, int>(int.Parse(rew[0]),int.Parse(rew[1]),int.Parse(rew[2])));
                }
			}

			public override int sysid
			{
				get
				{
					return XFastEnumIntEqualityComparer<XSysDefine>.ToInt(XSysDefine.XSys_WeekFashion);
				}
			}

			public override string fileName
			{
				get
				{
					return "Overseas/WeekFashionShowDlg";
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

			public override void StackRefresh()
			{
				base.StackRefresh();
                // When this screen comes back to the top of the stack, both existing dummies are
                // re-enabled on their snapshot widgets and the info is requested again.
                XSingleton<X3DAvatarMgr>.singleton.EnableCommonDummy(dummy, uiBehaviour.playerdummy, true);
                XSingleton<X3DAvatarMgr>.singleton.EnableCommonDummy(spritedummy, uiBehaviour.spritedummy, true);
				doc.GetFashionShowInfo();
			}

			public override void RegisterEvent()
			{
				base.RegisterEvent();
                uiBehaviour.shopbtn.RegisterClickEventHandler(OnShopClick);
                uiBehaviour.rankbtn.RegisterClickEventHandler(OnRankClick);
                uiBehaviour.changebtn.RegisterClickEventHandler(OnClickChange);
                uiBehaviour.Competitionbtn.RegisterClickEventHandler(OnClickCompete);
                uiBehaviour.Reviewbtn.RegisterClickEventHandler(OnClickReview);
                uiBehaviour.historybtn.RegisterClickEventHandler(OnClickHistory);
				uiBehaviour.close.RegisterClickEventHandler(OnCloseClick);
				uiBehaviour.CharacterFrame.RegisterSpriteDragEventHandler(_OnCharacterDrag);
				uiBehaviour.help.RegisterSpriteClickEventHandler(OnHelpClick);
			}

			protected override void OnShow()
			{
				base.OnShow();
				// Refresh creates its dummies from m_dummPool, which is allocated here before the
				// info is requested.
				Alloc3DAvatarPool("WeekFashionShowDlg");
				doc.GetFashionShowInfo();
			}


			protected override void OnHide()
			{
				base.OnHide();
                // Both dummy fields are cleared after the pool is returned, so the next Refresh
                // passes null as the previous dummy and builds fresh models.
                Return3DAvatarPool();
                dummy=null;
                spritedummy=null;
			}

			protected override void OnUnload()
			{
				base.OnUnload();
                Return3DAvatarPool();
                dummy=null;
                spritedummy=null;
			}

			private void OnHelpClick(IXUISprite spr)
			{
				UICommon.DlgBase<XCommonHelpTipView, XCommonHelpTipBehaviour>.singleton.ShowHelp(XStringDefineProxy.GetString("WeekFashionShowHelpTitle"), XStringDefineProxy.GetString("WeekFashionShowHelpDesc"), 40);
			}

			private bool _OnCharacterDrag(Vector2 delta)
			{
				if (dummy != null && !dummy.Deprecated)
				{
					// Dragging rotates the player and companion models by the same amount: half
					// the horizontal delta, with the sign flipped. A 10-unit drag to the right
					// turns each by -5, and deprecated dummies are skipped.
					XSingleton<X3DAvatarMgr>.singleton.RotateDummy(dummy, (0f - delta.x) / 2f);
				}
                if (spritedummy != null && !spritedummy.Deprecated)
                {
                    XSingleton<X3DAvatarMgr>.singleton.RotateDummy(spritedummy, (0f - delta.x) / 2f);
                }
				return true;
			}

			private bool OnCloseClick(IXUIButton btn)
			{
				SetVisible(false, true);
				return true;
			}

			private bool OnShopClick(IXUIButton btn)
			{
                UICommon.DlgBase<MallSystemDlg, MallSystemBehaviour>.singleton.ShowShopSystem(XSysDefine.XSys_Mall_CharmPK,0);
				return true;
			}

			private bool OnRankClick(IXUIButton btn)
			{
                if (XSingleton<XGameSysMgr>.singleton.IsSystemOpened(XSysDefine.XSys_FashionAllRank))
                {
                    UICommon.DlgBase<FashionAllRankView, FashionAllRankBehaviour>.singleton.Show(FashionAllRankMainType.WeekFashion);
                }
				return true;
			}

			private bool OnClickChange(IXUIButton btn)
			{
                XSingleton<XGameSysMgr>.singleton.OpenSystem(XSysDefine.XSys_Fashion, 0);
                return true;
			}

			private bool OnClickCompete(IXUIButton btn)
			{
                // Competing goes through a confirmation dialog, and only its confirm button
                // reaches ComfireCompete.
                XSingleton<UiUtility>.singleton.ShowModalDialog(XStringDefineProxy.GetString("WeekFashionShowCommonOk"), ComfireCompete);
                return true;
			}

            private bool ComfireCompete(IXUIButton btn)
            {
                // On confirm, the document is told to enter, then this method hides the modal
                // itself.
                doc.CompetitionClick();
                UICommon.DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.SetVisible(false, true);
                return true;
            }

			private bool OnClickReview(IXUIButton btn)
			{
				doc.GetFashionVsInfo();
				return true;
			}
            private bool OnClickHistory(IXUIButton btn)
            {
                string content = ParseHistoryLabel();
                UICommon.DlgBase<XCommonHelpTipView, XCommonHelpTipBehaviour>.singleton.ShowHelp(XStringDefineProxy.GetString("X_UI_WeekFashionShowDlg_0011"), content, 20);
                // Links inside the help text call OnClickUi with the link's parameter.
                UICommon.DlgBase<XCommonHelpTipView, XCommonHelpTipBehaviour>.singleton.RegiestUiClick(OnClickUi);
                return true;
            }
            private void OnClickUi(string param)
            {
                // The parameter is read as a role id, so it must be a decimal number that fits in
                // a ulong. The appearance is then requested from the document with 4.
                ulong roleId = ulong.Parse(param);
                doc.GetUnitAppearance(roleId,4);
            }
            /// <summary>
            /// Each history entry formats the role name with its role id, fills the time into the
            /// localized template, and then inserts the name with string.Format. Entries are
            /// separated by three line breaks, and an empty list gives an empty string.
            /// </summary>
            private string ParseHistoryLabel()
            {
                string content="";
                var list = doc.ServerData.list;
                for (int i = 0; i < list.Count; i++)
                {
                    string rolename = XStringFormatHelper.FormatUI(list[i].rolename, list[i].roleid, null);
                    string str = XStringDefineProxy.GetString("WeekFashionHistoryDesc");
                    string s = XSingleton<UiUtility>.singleton.TimeFormatSince1970((uint)list[i].time, str, false);
                    s = string.Format(s, rolename);
                    content += s;
                    content += "\n\n\n";
                }
                return content;
            }




		    public void RefreshButton()
                {
                   WeekFashionServerData data=doc.ServerData;
                    // The compete button is shown only while the server state flag is false, and
                    // Refresh applies the same rule.
                    uiBehaviour.Competitionbtn.gameObject.SetActive(!data.state);
                }
			public void Refresh()
			{
                WeekFashionServerData data = doc.ServerData;
                if(data.unit!=null)
                {
                // The existing dummy is passed back in so the avatar manager can reuse or replace
                // it. Without a unit, the previous player model is left as it is.
                dummy = XSingleton<X3DAvatarMgr>.singleton.CreateCommonRoleDummy(m_dummPool, data.unit, uiBehaviour.playerdummy,dummy);
                }
                
                SpriteTable.RowData row = null;
                // Only the first sprite in the unit's list is looked up, and its table row gives
                // the model id for the companion dummy.
                if (data.unit != null && data.unit.sprites.Count > 0)
                {
                    row = XDocuments.GetSpecificDocument<XSpriteSystemDocument>(XSpriteSystemDocument.uuID)._SpriteTable.GetBySpriteID(data.unit.sprites[0].SpriteID);
                }
                if(row!=null)
                {
                    spritedummy = XSingleton<X3DAvatarMgr>.singleton.CreateCommonEntityDummy(m_dummPool, row.SpriteModelID, uiBehaviour.spritedummy,spritedummy, 1f);
                }
                else
                {
                    // When there is no sprite or its id has no table row, any companion from an earlier refresh
                    // is destroyed so a stale model is not shown.
                    if(spritedummy!=null)
                    {
                        XSingleton<X3DAvatarMgr>.singleton.DestroyDummy(m_dummPool, spritedummy);
                        spritedummy = null;
                    }
                }
                // Ranks up to 3 use a sprite named N plus the rank, so rank 2 shows N2. Higher
                // ranks show the number as text instead.
                uiBehaviour.rankspr.gameObject.SetActive(data.myrank <= 3);
                uiBehaviour.ranklabel.gameObject.SetActive(data.myrank > 3);
                if (data.myrank<=3)
                {
                    uiBehaviour.rankspr.SetSprite("N" + data.myrank);
                }
                else
                {
                    uiBehaviour.ranklabel.SetText(data.myrank.ToString());
                }

                // Picks the first tier whose threshold is above the current ticket count, or else
                // the last tier. With thresholds 10, 20 and 30, 15 tickets shows 15/20 with the
                // second tier's item, and 35 tickets shows 35/30 with the last tier's item.
                XTuple<int,int,int>rew=null;
                for (int i = 0; i < reward.Count; i++)
                {
                    if (data.nowticket < reward[i].Item1)
                    {
                        rew=reward[i];
                        break;
                    }
                    if (i == reward.Count-1)
                    {
                        rew = reward[i];
                    }
                }

                uiBehaviour.ticketnum.SetText(data.nowticket+"/"+rew.Item1);
                XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(uiBehaviour.item.gameObject,rew.Item2,rew.Item3,false);
                XSingleton<UiUtility>.singleton.SetItemClick(uiBehaviour.item,rew.Item2);
                // All stars are returned before one is fetched per support point, so the number
                // shown equals data.support after each refresh.
                uiBehaviour.starpool.ReturnAll(false);
                for (int i = 0; i < data.support; i++)
                {
                    uiBehaviour.starpool.FetchGameObject(false);
                }
                uiBehaviour.list.Refresh();

                uiBehaviour.Competitionbtn.gameObject.SetActive(!data.state);
				// The time label always shows the same localized string, not a value from
				// ServerData.
				uiBehaviour.time.SetText(XStringDefineProxy.GetString("WeekFashionShowTime"));
			}
		}
	}
}
