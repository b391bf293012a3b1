/*
 * Drives the main recruit dialog. Init binds it to XInviteCodeEventDocument, which keeps this
 * dialog as its view, and loads the config. OnShow asks the document for the task list and the
 * recruit info. SetupUI decides which tab slots exist. SetupTabUI routes a tab ID to one of three
 * panels: 0 is the letter and progress panel, 1 is the sender tasks, 2 is code input, and 3 is the
 * tasks for the document's MyType. The fields currentTabID, taskType and mDay carry the selection
 * between these calls. The field text holds the typed code between the input click and the modal
 * confirm.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using UILib;


namespace XMainClient.UI
{
	internal class AssemblyDlg : DlgBase<AssemblyDlg, AssemblyBehaviour>
	{
		public override string fileName
		{
			get{ return "Overseas/AssemblyDlg"; }
		}

		public override int sysid
		{
			get { return XFastEnumIntEqualityComparer<XSysDefine>.ToInt(XSysDefine.XSys_Recruit_Main); }
		}

		public override bool hideMainMenu
		{
			get { return true; }
		}

		public override bool pushstack
		{
			get { return true; }
		}

		public XInviteCodeEventDocument m_doc;
		/// <summary>
		/// Survives hide and show. Init sets it to 0, and AssemblyLetterlDlg sets it to 2 so the
		/// next SetupUI opens on the code input panel.
		/// </summary>
		public uint currentTabID;

		/// <summary>
		/// Selects the task list in SetupTaskTab: 1 is sender, 2 is getter, 3 is newbee. Any other
		/// value draws no task rows.
		/// </summary>
		public int taskType = 0;
		/// <summary>
		/// Captured when the input button is clicked, so OkClick sends the code as it was at that
		/// moment, not any later edits.
		/// </summary>
		string text;

		protected override void Init()
		{
			base.Init();
			currentTabID = 0;
			m_doc = XDocuments.GetSpecificDocument<XInviteCodeEventDocument>(XInviteCodeEventDocument.uuID);
			m_doc.view = this;
			m_doc.LoadConfig();
		}

		public override bool fullscreenui
		{
			get
			{
				return true;
			}
		}

		protected override void OnShow()
		{
			base.OnShow();
			// Each show starts the task view on day 1.
			mDay = 1;
			m_doc.ReqTaskList();
			m_doc.ReqInfo();
		}

		protected override void OnHide()
		{
			base.OnHide();
		}

		/// <summary>
		/// Day index into the outer task lists. Day tabs use values 1 to TaskDayMax, so index 0 is
		/// never chosen from a tab.
		/// </summary>
		public int mDay = 1;

		public void SetupDayTab()
		{
			// Pooled tabs are returned before the sender check, so switching to sender mode clears
			// the day tabs of an earlier tab.
			uiBehaviour.DayPool.ReturnAll(false);
			//sender mode is no day
			if (taskType == 1)
			{
				return;
			}
			// One tab per day, with the day number kept in the sprite ID for OnDayClick. Tabs step
			// 80 units left of the template: day 1 is at -80 and day 3 is at -240.
			for (int i = 1; i <= m_doc.TaskDayMax; i++)
			{
				GameObject go = uiBehaviour.DayPool.FetchGameObject(false);
				IXUISprite bg = go.transform.Find("Bg").GetComponent<IXUISprite>();
				bg.ID = (ulong)i;
				bg.RegisterSpriteClickEventHandler(OnDayClick);
				go.transform.localPosition = uiBehaviour.DayPool._tpl.transform.localPosition + new Vector3(-80 * i, 0, 0);
				string day = XStringDefineProxy.GetString("AssemblyDlgDayDes").Replace("{0}", i.ToString());
				go.transform.Find("Bg/TextLabel").GetComponent<IXUILabel>().SetText(day);
				go.transform.Find("Bg/SelectedTextLabel").GetComponent<IXUILabel>().SetText(day);
			}
		}

		public void SetupTaskTab()
		{
			uiBehaviour.TaskPool.ReturnAll(false);
			// The outer list is indexed by day and the inner list holds that day's task rows.
			List<List<SuperNewActivityTask.RowData>> reflist;

			switch (taskType)
			{
				case 2:
					reflist = m_doc.taskGetter;
					break;

				case 3:
					reflist = m_doc.taskNewbee;
					break;

				case 1:
					reflist = m_doc.taskSender;
					break;

				default:
					return;
			}
			//sender mode is no day
			if (taskType == 1)
			{
				// Sender mode has no day tabs, so it always reads the day 1 list.
				mDay = 1;
			}

			// Rows step 126 units down from the template: the third task (i = 2) sits at -252.
			int count = reflist[mDay].Count;
			for (int i = 0; i < count; i++)
			{
				GameObject go = uiBehaviour.TaskPool.FetchGameObject(false);
				IXUISprite bg = go.transform.Find("").GetComponent<IXUISprite>();
				bg.ID = (ulong)i;
				go.transform.localPosition = uiBehaviour.TaskPool._tpl.transform.localPosition + new Vector3(0, -126 * i, 0);
				go.transform.Find("Name").GetComponent<IXUILabel>().SetText(reflist[mDay][i].title);
				// A cnt of 0 hides the progress label. Otherwise the label reads progress over cnt
				// for activity 501; progress 3 with cnt 5 shows "3/5".
				if (reflist[mDay][i].cnt != 0)
				{
					go.transform.Find("Progress").GetComponent<IXUILabel>().gameObject.SetActive(true);
					go.transform.Find("Progress").GetComponent<IXUILabel>().SetText(XTempActivityDocument.Doc.GetActivityProgress(501, reflist[mDay][i].taskid) + "/" + reflist[mDay][i].cnt);
				}
				else
				{
					go.transform.Find("Progress").GetComponent<IXUILabel>().gameObject.SetActive(false);
				}

				// Item column 0 is the item ID and column 1 is the count. They fill slots Item0
				// upward, and the icon ID holds the item ID for OnItemClick.
				for (int j = 0; j < reflist[mDay][i].items.Count; j++)
				{
					GameObject Ritem = go.transform.Find("Grid/Item" + j).gameObject;
					Ritem.SetActive(true);
					XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(Ritem, (int)reflist[mDay][i].items[j, 0], (int)reflist[mDay][i].items[j, 1], false);
					IXUISprite icon = Ritem.transform.Find("Icon").GetComponent<IXUISprite>();
					icon.ID = (ulong)reflist[mDay][i].items[j, 0];
					icon.RegisterSpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick);
				}
				// Slots after the last item, up to Item4, are hidden, so leftovers from an earlier
				// row in the pool don't show.
				for (int j = reflist[mDay][i].items.Count; j < 5; j++)
				{
					GameObject Ritem = go.transform.Find("Grid/Item" + j).gameObject;
					Ritem.SetActive(false);
				}

				// State 0 shows Go, 1 shows Receive carrying the task ID for GetTaskReward, and 2
				// shows Finish. Any other state leaves the three buttons as the pooled object last
				// had them.
				var CurrentStatus = XTempActivityDocument.Doc.GetActivityState(501, reflist[mDay][i].taskid);
				var Receive = go.transform.Find("Receive").GetComponent<IXUISprite>();
				var Go = go.transform.Find("Go").GetComponent<IXUISprite>();
				var Finish = go.transform.Find("Finish").GetComponent<IXUISprite>();
				switch (CurrentStatus)
				{
					case 0:
						Receive.gameObject.SetActive(false);
						Go.gameObject.SetActive(true);
						Finish.gameObject.SetActive(false);
						break;
					case 1:
						Receive.gameObject.SetActive(true);
						Receive.ID = (ulong)reflist[mDay][i].taskid;
						Receive.RegisterSpriteClickEventHandler(GetTaskReward);
						Go.gameObject.SetActive(false);
						Finish.gameObject.SetActive(false);
						break;
					case 2:
						Receive.gameObject.SetActive(false);
						Go.gameObject.SetActive(false);
						Finish.gameObject.SetActive(true);
						break;
					default:
						break;
				}

			}
		}

		/// <summary>
		/// Tab check handlers are not registered here. SetupUI registers them because tab IDs
		/// depend on which systems are open.
		/// </summary>
		public override void RegisterEvent()
		{
			base.RegisterEvent();
			uiBehaviour.m_Close.RegisterSpriteClickEventHandler(OnCloseClick);
			uiBehaviour.m_Shop.RegisterSpriteClickEventHandler(OnShopClick);
			uiBehaviour.m_Friend.RegisterSpriteClickEventHandler(OnFriendClick);
			uiBehaviour.InputButton.RegisterSpriteClickEventHandler(OnInputClick);
			uiBehaviour.LetterShareTex.RegisterSpriteClickEventHandler(OnShareTexClick);
			uiBehaviour.LetterShareImg.RegisterSpriteClickEventHandler(OnShareImgClick);
		}

		public void OnCloseClick(IXUISprite sp)
		{
			SetVisible(false,true);
		}

		public void OnShopClick(IXUISprite sp)
		{
			m_doc.OpenShop();
		}

		public void OnFriendClick(IXUISprite sp)
		{
			DlgBase<AssemblyFriendsDlg, AssemblyFriendsBehaviour>.singleton.SetVisibleWithAnimation(true);

		}

		public void GetTaskReward(IXUISprite sp)
		{
			// The task ID comes from the Receive sprite's ID, set in SetupTaskTab.
			XTempActivityDocument.Doc.GetActivityAwards(501, (uint)sp.ID);
		}

		public bool OnTabClick(IXUICheckBox cb)
		{
			SetupTabUI((uint)cb.ID);
			return true;
		}

		public void OnDayClick(IXUISprite sp)
		{
			// The ID is the day number set in SetupDayTab. Only the task list is redrawn; the day
			// tabs stay as they are.
			mDay = (int)sp.ID;
			//to change task
			SetupTaskTab();
		}
		public void OnTaskClick(IXUISprite sp)
		{
			//no use
		}

		public void OnInputClick(IXUISprite sp)
		{
			text = uiBehaviour.InputCode.GetText();

			DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.SetVisible(true);
			DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.SetSingleButtonMode(false);
			string desName = XStringDefineProxy.GetString("AssemblyInputTips");
			string left = XStringDefineProxy.GetString("AssemblyInputOK");
			string right = XStringDefineProxy.GetString("AssemblyInputCancel");
			DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.SetLabelsWithSymbols(desName, left, right);
			// OkClick runs on confirm, and no handler is given for the other button.
			DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.SetModalCallback(OkClick, null);

		}
		bool OkClick(IXUIButton go)
		{
			m_doc.SendInviteCode(text);
			DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.SetVisible(false,true);
			return true;
		}
		public void OnShareTexClick(IXUISprite sp)
		{
			m_doc.CopyText();

		}

		public void OnShareImgClick(IXUISprite sp)
		{
			DlgBase<AssemblyShareDlg, AssemblyShareBehaviour>.singleton.SetVisibleWithAnimation(true);
		}
		public void OnRewardClick(IXUISprite sp)
		{
			// The chest ID is its recruit-count threshold, set in SetupLetterPanel.
			m_doc.ReqReward((uint)sp.ID);
		}


		public void SetupInputPanel()
		{
			uiBehaviour.InputPanel.gameObject.SetActive(true);
			uiBehaviour.TaskPanel.gameObject.SetActive(false);
			uiBehaviour.LetterPanel.gameObject.SetActive(false);

			// Preview entries are item IDs drawn with a count of 0 into slots Item0 upward. The
			// slots after them, up to Item4, are hidden.
			for (int i = 0; i < m_doc.rewardPreviewList.Count; i++)
			{
				GameObject Pitem = uiBehaviour.InputPanel.Find("Bg/Grid/Item" + i).gameObject;
				Pitem.SetActive(true);
				XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(Pitem, m_doc.rewardPreviewList[i], 0, false);
				IXUISprite icon = Pitem.transform.Find("Icon").GetComponent<IXUISprite>();
				icon.ID = (ulong)m_doc.rewardPreviewList[i];
				icon.RegisterSpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick);
			}
			for (int i = m_doc.rewardPreviewList.Count; i < 5; i++)
			{
				GameObject Pitem = uiBehaviour.InputPanel.Find("Bg/Grid/Item" + i).gameObject;
				Pitem.SetActive(false);
			}
		}

		public void SetupTaskPanel()
		{

			uiBehaviour.InputPanel.gameObject.SetActive(false);
			uiBehaviour.TaskPanel.gameObject.SetActive(true);
			uiBehaviour.LetterPanel.gameObject.SetActive(false);
			SetupDayTab();
			SetupTaskTab();
		}

		/// <summary>
		/// Tab slots are packed, so a slot index can differ from its tab ID. Slot 0 is always the
		/// letter tab with ID 0. IDs 1, 2 and 3 follow only when systems 146, 147 and 148 are open.
		/// For example, if 146 is closed but 147 and 148 are open, slots 0, 1 and 2 get IDs 0, 2
		/// and 3, and slot 3 is hidden.
		/// </summary>
		public void SetupUI()
		{
			int index = 0;
			uiBehaviour.m_tab[index].parent.gameObject.SetActive(true);
			uiBehaviour.m_tab[index].ID = 0;
			uiBehaviour.m_tab[index].RegisterOnCheckEventHandler(OnTabClick);
			index += 1;

			if (XSingleton<XGameSysMgr>.singleton.IsSystemOpen(146))
			{
				uiBehaviour.m_tab[index].parent.gameObject.SetActive(true);
				uiBehaviour.m_tab[index].ID = 1;
				uiBehaviour.m_tab[index].RegisterOnCheckEventHandler(OnTabClick);
				index += 1;
			}

			if (XSingleton<XGameSysMgr>.singleton.IsSystemOpen(147))
			{
				uiBehaviour.m_tab[index].parent.gameObject.SetActive(true);
				uiBehaviour.m_tab[index].ID = 2;
				uiBehaviour.m_tab[index].RegisterOnCheckEventHandler(OnTabClick);
				index += 1;
			}

			if (XSingleton<XGameSysMgr>.singleton.IsSystemOpen(148))
			{
				uiBehaviour.m_tab[index].parent.gameObject.SetActive(true);
				uiBehaviour.m_tab[index].ID = 3;
				uiBehaviour.m_tab[index].RegisterOnCheckEventHandler(OnTabClick);
				index += 1;
			}

			for (int i = index; i < 4; i++)
			{
				uiBehaviour.m_tab[i].parent.gameObject.SetActive(false);
				// 999 matches none of the IDs that SetupTabUI handles, so a hidden slot never
				// compares equal to currentTabID.
				uiBehaviour.m_tab[i].ID = 999;
			}

			// System 146 gates both the friend button and tab ID 1.
			if (XSingleton<XGameSysMgr>.singleton.IsSystemOpen(146))
			{
				uiBehaviour.m_Friend.gameObject.transform.parent.gameObject.SetActive(true);
			}
			else
			{
				uiBehaviour.m_Friend.gameObject.transform.parent.gameObject.SetActive(false);
			}

			// Redraws whichever tab was current, including one set from outside before the dialog
			// was shown.
			SetupTabUI(currentTabID);

		}

		/// <summary>
		/// IDs outside 0 to 3 draw no panel and only refresh the check marks. Tab 1 forces taskType
		/// to 1, while tab 3 takes it from the document's MyType.
		/// </summary>
		public void SetupTabUI(uint id)
		{
			currentTabID = id;
			if (id == 0)
			{
				SetupLetterPanel();
			}
			if (id == 1)
			{
				taskType = 1;
				SetupTaskPanel();
			}
			if (id == 2)
			{
				SetupInputPanel();
			}
			if (id == 3)
			{
				taskType = (int)m_doc.MyType;
				SetupTaskPanel();
			}

			updateTabShow();
		}

		public void updateTabShow()
		{
			for (int i = 0; i < 3; i++)
			{
				// A slot is checked only when its ID equals currentTabID.
				uiBehaviour.m_tab[i].bChecked = ((uint)uiBehaviour.m_tab[i].ID == currentTabID);
			}
		}



		public void SetupLetterPanel()
		{

			uiBehaviour.InputPanel.gameObject.SetActive(false);
			uiBehaviour.TaskPanel.gameObject.SetActive(false);
			uiBehaviour.LetterPanel.gameObject.SetActive(true);

			// Players below the document's openLevel see LetterCodeNO.
			if (XSingleton<XAttributeMgr>.singleton.XPlayerData.Level < m_doc.openLevel)
			{
				uiBehaviour.LetterCodeNO.gameObject.SetActive(true);
			}
			else
			{
				uiBehaviour.LetterCodeNO.gameObject.SetActive(false);
			}

			// A negative count is shown as 0, but the slider below uses the raw value.
			uiBehaviour.LetterPeopleNum.SetText(Math.Max(0, m_doc.recruitNum).ToString());

			// For example, 3 recruits out of a NeedMaxNum of 10 gives a slider value of 0.3.
			uiBehaviour.LetterSlider.Value = (float)m_doc.recruitNum / m_doc.NeedMaxNum;

			uiBehaviour.LetterCode.SetText(m_doc.recruitCode);

			uiBehaviour.ChestsPool.ReturnAll(false);

			for (int i = 0; i < m_doc.rewardList.Count; i++)
			{
				GameObject go = uiBehaviour.ChestsPool.FetchGameObject(false);
				// Chests are spread over 500 units by their threshold's share of NeedMaxNum. A
				// threshold of 5 out of 10 sits 250 units right of the template.
				go.transform.localPosition = uiBehaviour.ChestsPool._tpl.transform.localPosition + new Vector3((m_doc.rewardList[i, 0] / (float)m_doc.NeedMaxNum) * 500, 0, 0);
				IXUISprite bg = go.transform.Find("Chest").GetComponent<IXUISprite>();
				bg.RegisterSpriteClickEventHandler(OnRewardClick);
				IXUISprite redPoint = go.transform.Find("Chest/RedPoint").GetComponent<IXUISprite>();
				bg.ID = (ulong)m_doc.rewardList[i, 0];
				go.transform.Find("Chest/Exp").GetComponent<IXUILabel>().SetText(m_doc.rewardList[i, 0].ToString());
				// A claimed chest is drawn not grey with sprite "bx1_1" and no red point. An
				// unclaimed chest is grey, and shows its red point once recruitNum reaches its
				// threshold.
				if (m_doc.GetedReward.Contains((uint)m_doc.rewardList[i, 0]))
				{
					bg.SetGrey(false);
					bg.SetSprite("bx1_1");
					redPoint.gameObject.SetActive(false);
				}
				else
				{
					bg.SetGrey(true);
					bg.SetSprite("bx1");
					if (m_doc.recruitNum >= m_doc.rewardList[i, 0])
					{
						redPoint.gameObject.SetActive(true);
					}
					else
					{
						redPoint.gameObject.SetActive(false);
					}
				}
			}

		}

	}
}
