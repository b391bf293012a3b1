/*
 * Runs a panel that shows rare random bosses two at a time, taking its data from
 * XRandomBossDocument. Init reads the enter-count and appear-minute limits from global config,
 * finds the widgets and registers this handler on the document so the document can reach it.
 * OnShow allocates two avatar slots, asks the document for boss data and fills the drop-reward
 * grid; OnUpdate asks again about once a second for the current index. RefreshHandler puts list
 * entries m_CurrIndex and m_CurrIndex+1 into the two boss panels through SetBossInfo, and the
 * arrows move that window one entry at a time.
 */
using UnityEngine;
using System.Collections.Generic;
using UILib;
using TALNEVEX;
using System;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	internal class RandomRareBossHandler : DlgHandlerBase
	{
		private GameObject m_BossInfo1;
		private GameObject m_BossInfo2;
		/// <summary>
		/// Init overwrites this default with the config value; it is shown as the denominator of
		/// the "entered/max" label.
		/// </summary>
		private int m_RandBossMaxEnterCount = 20;
		IXUIButton m_ArrowLeft;
		IXUIButton m_ArrowRight;
		XRandomBossDocument _doc;
		/// <summary>
		/// Index into RareBossInfoList of the left panel; the right panel always shows the next
		/// entry.
		/// </summary>
		int m_CurrIndex = 0;
		private XUIPool m_DropAwardPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
		IXUIList m_DropAward;
		private int RandBossAppearMinuteLimit;
		/// <summary>
		/// Real-time stamp of the last poll. Because it starts at 0, the first OnUpdate polls at
		/// once.
		/// </summary>
		float _refreshTime = 0;

		/// <summary>
		/// One dummy per panel, passed back into CreateAvatar so each refresh can reuse it.
		/// </summary>
		XDummy m_Dummy1 = null;
		XDummy m_Dummy2 = null;

		protected override void Init()
		{
			base.Init ();
			m_RandBossMaxEnterCount = XSingleton<XGlobalConfig>.singleton.GetInt("RandomBoss_MaxEnterCount");
			RandBossAppearMinuteLimit = XSingleton<XGlobalConfig>.singleton.GetInt("RandomBoss_AppearMinuteLimit");
			_doc = XDocuments.GetSpecificDocument<XRandomBossDocument>(XRandomBossDocument.uuID);
			_doc.RandRareBossHandler = this;


			m_BossInfo1 = transform.Find("BossInfo").gameObject;
			m_BossInfo2 = transform.Find("BossInfo1").gameObject;
			m_ArrowLeft = transform.Find("Arrow").GetComponent<IXUIButton>();
			m_ArrowRight = transform.Find("Arrow1").GetComponent<IXUIButton>();
			m_DropAward = transform.Find("DropFrame/Grid").GetComponent<IXUIList>();
			Transform ItemTpl = m_DropAward.gameObject.transform.Find("ItemTpl");
			m_DropAwardPool.SetupPool(ItemTpl.parent.parent.gameObject, ItemTpl.gameObject, 6, false);
		}

		public override void RegisterEvent ()
		{
			base.RegisterEvent();
			// Both arrows share OnArrowClick, and the ID tells it which way to go: 0 is left, 1 is
			// right.
			m_ArrowLeft.ID = 0;
			m_ArrowLeft.RegisterClickEventHandler(OnArrowClick);
			m_ArrowRight.ID = 1;
			m_ArrowRight.RegisterClickEventHandler(OnArrowClick);
		}


		protected override void OnShow ()
		{
			base.OnShow ();

			// Two avatar slots, one for each boss panel; StackRefresh allocates them again.
			Alloc3DAvatarPool("RandomRareBossHandler", 2);
			_doc.ReqRandomBoss(false, 0, true);
			ShowDropList ();
		}



		public override void OnUpdate ()
		{
			base.OnUpdate();
			// Throttles polling to at most once per second of real time, so game time scaling does
			// not affect it.
			if (Time.realtimeSinceStartup - _refreshTime > 1.0f)
			{
				if (_doc != null)
				{
					_doc.ReqRandomBoss(false, m_CurrIndex, false);
				}


				_refreshTime = Time.realtimeSinceStartup;
			}

		}

		public override void StackRefresh()
		{
			base.StackRefresh();
			Alloc3DAvatarPool("RandomRareBossHandler", 2);
		}


		protected override void OnHide ()
		{
			base.OnHide ();

			// The dummies are cleared once the pool is returned, so the next CreateAvatar builds
			// new ones.
			Return3DAvatarPool();
			m_Dummy2 = null;
			m_Dummy1 = null;
		}

		public override void OnUnload ()
		{
			base.OnUnload();

			m_Dummy1 = null;
			m_Dummy2 = null;
		}


		/// <summary>
		/// Index 0 fills the left dummy and any other index fills the right one. If info, the panel
		/// or the statistics entry is missing, it returns without touching the panel.
		/// </summary>
		void SetBossInfo(int index, GameObject go, RandomBossInfo info)
		{
			if (info == null || go == null)
				return;
			XSingleton<XDebug>.singleton.AddLog ("RandomRareBoss bossid = " + info.bossid);
			var data = XSingleton<XEntityMgr>.singleton.EntityStatistics.GetByID(info.bossid);
			if (data == null)
			{
				return;
			}
			var bg = go.transform.Find ("Btn/Bg").GetComponent<IXUISprite>();
			var t = go.transform.Find ("Btn/T").GetComponent<IXUILabel>();
			var Name = go.transform.Find ("BossInfo/Name").GetComponent<IXUILabel>();
			var T1 = go.transform.Find ("Info/T1").GetComponent<IXUILabel>();
			var Value = go.transform.Find ("BossInfo/BloodStrip/Value").GetComponent<IXUILabel>();
			var sk = go.transform.Find ("BossInfo/sk").GetComponent<IXUILabel>();
			var BloodStrip = go.transform.Find ("BossInfo/BloodStrip").GetComponent<IXUIProgress>();
			var snapShot = go.transform.Find("Boss").GetComponent<IUIDummy>();

			// The bar is set twice; the second value uses the truncated percent. For example, 333
			// of 1000 HP gives 33, so the label reads "33%" and the bar is 0.33.
			BloodStrip.value = (float)info.currenthp / info.maxhp;
			Name.SetText(data.Name);
			int hp = (int)((float)info.currenthp / info.maxhp * 100);
			Value.SetText(hp + "%");
			BloodStrip.value = (float)hp / 100;
			// The health bar is shown only while the boss can be entered.
			BloodStrip.SetVisible(info.canenter);
			T1.SetText(string.Format("{0}/{1}", info.entercnt, m_RandBossMaxEnterCount));
            if (index == 0)
            {
                CreateAvatar(ref m_Dummy1, snapShot, info.bossid);
            }
            else
            {
                CreateAvatar(ref m_Dummy2, snapShot, info.bossid);
            }

			// For an enterable boss, the sprite ID carries the scene ID to OnGoBattleClick. The
			// early return skips the refresh-time text.
			if (info.canenter)
			{
				sk.SetVisible(false);
				t.SetText(XStringDefineProxy.GetString("RANDOMBOSS_LIVE"));
				bg.SetGrey(true);
				bg.ID = info.sceneid;
				bg.RegisterSpriteClickEventHandler(OnGoBattleClick);
				return;
			}
				
			t.SetText(XStringDefineProxy.GetString("RANDOMBOSS_DEAD"));
			bg.SetGrey(false);
			bg.RegisterSpriteClickEventHandler(null);
			
			sk.SetVisible(true);
			// Shows the window from nextrefreshtime to that time plus RandBossAppearMinuteLimit
			// minutes; for example, 14:05 with a 30-minute limit reads "14:05 ~ 14:35".
			DateTime Start = XSingleton<UiUtility>.singleton.TimeNow(info.nextrefreshtime, true);
			int hour = Start.Hour;
			int min = Start.Minute;
			DateTime Afterhour = Start.AddMinutes ( RandBossAppearMinuteLimit);
			int hour2 = Afterhour.Hour;
			int min2 = Afterhour.Minute;

			sk.SetText(string.Format ("{0}:{1} ~ {2}:{3}",hour.ToString("D2"),min.ToString("D2"),hour2.ToString("D2"),min2.ToString("D2")));
			// A dead boss keeps the null handler, while one that is alive but not enterable shows
			// the not-open tip when clicked.
			if (info.isdead)
			{
				t.SetText(XStringDefineProxy.GetString("RANDOMBOSS_DEAD"));
			}
			else
			{
				t.SetText(XStringDefineProxy.GetString("RANDOMBOSS_LIVE"));
				bg.RegisterSpriteClickEventHandler(OnNotOpenClick);
			}
		}

		/// <summary>
		/// Resolves the presentation through the statistics PresentID and hands the existing dummy
		/// to the manager, then applies UIAvatarScale evenly on all three axes. If either table
		/// entry is missing, it logs a warning and leaves m_Dummy as it was.
		/// </summary>
		void CreateAvatar(ref XDummy m_Dummy, IUIDummy snapShot, uint bossID)
        {
            var data = XSingleton<XEntityMgr>.singleton.EntityStatistics.GetByID(bossID);
            if (data == null)
            {
                XSingleton<XDebug>.singleton.AddWarningLog("XEntityStatistics not Exist ID = " + bossID);
                return;
            }
            var retValue = XSingleton<XEntityMgr>.singleton.EntityInfo.GetByPresentID(data.PresentID);
            if (retValue == null)
            {
                XSingleton<XDebug>.singleton.AddWarningLog("XEntityPresentation not Exist ID = " + data.PresentID);
                return;
            }

			m_Dummy = XSingleton<X3DAvatarMgr>.singleton.CreateCommonEntityDummy(m_dummPool, data.PresentID, snapShot, m_Dummy, 1);
			m_Dummy.Scale = retValue.UIAvatarScale;
			m_Dummy.EngineObject.SetLocalPRS(Vector3.zero, true, Quaternion.identity, true, new Vector3(m_Dummy.Scale, m_Dummy.Scale, m_Dummy.Scale), true );
        }

		void OnNotOpenClick(IXUISprite sp)
		{
			XSingleton<UiUtility>.singleton.ShowSystemTip ( XStringDefineProxy.GetString("RandGuildBossTip1"), "fece00");
		}

		void OnGoBattleClick(IXUISprite sp)
		{
			// The sprite ID holds the scene ID that SetBossInfo stored.
			uint sceneID = (uint)sp.ID;
			_doc.ReqEnterBossScene(sceneID);
		}


		/// <summary>
		/// A panel is hidden when the list is too short for it. For example, with 3 entries and
		/// index 2, the left panel shows entry 2 and the right panel is hidden.
		/// </summary>
		public void RefreshHandler(int index = 0)
		{
			m_CurrIndex = index;
			int left = m_CurrIndex;
			int right = m_CurrIndex + 1;
			if (_doc.RareBossInfoList.Count > left)
			{
				m_BossInfo1.SetActive(true);
				SetBossInfo(0, m_BossInfo1, _doc.RareBossInfoList[left]);
			}
			else
			{
				m_BossInfo1.SetActive(false);
			}

			if (_doc.RareBossInfoList.Count > right)
			{
				m_BossInfo2.SetActive(true);
				SetBossInfo(1, m_BossInfo2, _doc.RareBossInfoList[right]);
			}
			else
			{
				m_BossInfo2.SetActive(false);
			}
		}

		bool OnArrowClick(IXUIButton btn)
		{
			int state = (int)btn.ID;
			if (state == 0 && m_CurrIndex == 0)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip( XSingleton<XStringTable>.singleton.GetString("RANDOMBOSS_ARROWTIPS1"), "fece00");
				return true;
			}
			// Moving right is blocked unless an entry exists past the right panel. With 3 entries
			// and index 1, 3 <= 3, so a tip is shown instead. Moving left is blocked at index 0.
			if (state == 1 && _doc.RareBossInfoList.Count <= m_CurrIndex + 2  )
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip( XSingleton<XStringTable>.singleton.GetString("RANDOMBOSS_ARROWTIPS2"), "fece00");
				return true;
			}
			if (state == 0)
				m_CurrIndex--;
			else
				m_CurrIndex++;
			RefreshHandler(m_CurrIndex);
			return true;
		}

		public void ShowDropList()
		{
			// Items are fetched between FakeReturnAll and ActualReturnAll, and the grid is
			// refreshed last to lay them out.
			m_DropAwardPool.FakeReturnAll();
			List<int> list =_doc.GetRareShowReward();
			for(int i=0;i<list.Count;i++)
			{
				CreateDropAward(list[i]);
			}
			m_DropAwardPool.ActualReturnAll(false);
			m_DropAward.Refresh();
			
		}
		void CreateDropAward(int itemID)
		{
			GameObject itemObj = m_DropAwardPool.FetchGameObject(false);
			itemObj.transform.parent = m_DropAward.gameObject.transform;
			
			// Hides the Flag label, and the icon ID carries the item ID to the shared OnItemClick.
			itemObj.transform.Find("Flag").GetComponent<IXUILabel>().SetVisible(false);
			XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(itemObj, itemID, 0, false);
			IXUISprite itemIcon = itemObj.transform.Find("Icon").GetComponent<IXUISprite>();
			itemIcon.ID = (ulong)itemID;
			itemIcon.RegisterSpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick);
			
		}
	}
}
