/*
 * Shows the result of a treasure draw as a staggered reveal. ShowResultFrame takes the reward
 * list, clears the previous results and effects, and chooses the OK button's text and handler by
 * reward count. It then schedules one SetupItem timer per reward and a final ShowOkButton timer.
 * ShowOkButton shows the OK button and, 0.5 seconds later, enables closing. Two flags order the
 * clicks: isshowOk gates the OK action and m_showokbutton gates the close button. While the frame
 * is shown, the document's ShowRewardItem is true.
 */
using System.Collections.Generic;
using UnityEngine;
using XUtliPoolLib;
using UILib;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    internal class XAnniversaryTreasureRewardHandler : DlgHandlerBase
    {
        protected override string FileName
        {
            get
            {
                return "GameSystem/AnniversaryTreasure/ATFiveOpen";
            }
        }
		XUIPool m_ResultPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
		List<TreasureRewardData> m_rewardlist=new List<TreasureRewardData>();
		List<GameObject> m_ResultList = new List<GameObject>();
		/// <summary>
		/// This flag gates OnBlockClick. It is cleared in Init and at each ShowResultFrame, and set
		/// by ChangOkButtonStage.
		/// </summary>
		bool m_showokbutton = true;

        public IXUIButton m_OkButton;
        private IXUILabel m_OkButtonLabel;
        private IXUITweenTool m_OkButtonTween;

		Vector3 m_OnePos;
		Vector3 m_FivePos;
		/// <summary>
		/// isshowOk is true only after ShowOkButton has run; until then OnOkButtonClicked does
		/// nothing.
		/// </summary>
		bool isshowOk = false;
		XAnniversaryTreasureDocument doc = null;
		IXUIButton m_Close;
		/// <summary>
		/// This list holds the effects created for big rewards. They are destroyed on hide, on
		/// unload and at the start of each new result.
		/// </summary>
		List<XFx> m_FxList = new List<XFx>();

		GameObject m_FxFrame;
        protected override void Init()
        { 
            base.Init();
			this.m_showokbutton = false;
			this.doc = XDocuments.GetSpecificDocument<XAnniversaryTreasureDocument>(XAnniversaryTreasureDocument.uuID);

			Transform transform = base.transform.Find("Bg/ResultFrame");
            this.m_OkButton = (transform.Find("OkButton").GetComponent("XUIButton") as IXUIButton);
            this.m_OkButtonLabel = (transform.Find("OkButton/Label").GetComponent("XUILabel") as IXUILabel);
			m_Close= (transform.Find("Close").GetComponent("XUIButton") as IXUIButton);
            this.m_OkButtonTween = (transform.Find("OkButton").GetComponent("XUIPlayTween") as IXUITweenTool);
			// OnePos anchors a single reward, and FivePos anchors the top-left of the grid used
			// for several rewards.
			m_OnePos = transform.transform.Find("OnePos").localPosition;
			m_FivePos = transform.transform.Find("FivePos").localPosition;
			Transform transform2 = transform.transform.Find("ResultTpl");
			this.m_ResultPool.SetupPool(transform2.parent.gameObject, transform2.gameObject, 5u, false);

			m_FxFrame = transform.Find("Name1").gameObject;
			m_FxFrame.SetActive(false);

			this.m_OkButton.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnOkButtonClicked));
			this.m_Close.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnBlockClick));
        }
        protected override void OnShow()
        {
            base.OnShow();
			this.m_FxFrame.SetActive(false);
			this.doc.ShowRewardItem = true;
        }
		protected override void OnHide()
		{
			ClearAllFx();
			this.m_FxFrame.SetActive(false);
			doc.ShowRewardItem = false;
			// Only the tracking list is cleared here; the pooled objects go back to the pool in
			// ShowResultFrame's ReturnAll.
			m_ResultList.Clear();
			base.OnHide();
		}
		public override void OnUnload()
		{
			ClearAllFx();
			this.m_FxFrame.SetActive(false);
			doc.ShowRewardItem = false;
			base.OnUnload();
		}
		public override void StackRefresh()
		{
			base.StackRefresh();
		}
		private bool OnBlockClick(IXUIButton sp)
		{
			if(m_showokbutton)
				this.SetVisible(false);
			return true;
		}
		public bool OnOkButtonClicked(IXUIButton button)
		{
			// While a chest result is pending, OK does nothing. ShowOkButton clears isChest after
			// it opens the chest view.
			if (doc.isChest)
				return true;
			if (!isshowOk)
				return true;
			m_FxFrame.SetActive(false);
			doc.TreasureHuntOper(2);
			return true;
		}
		public bool OnOkButtonCloseClicked(IXUIButton button)
		{
			this.SetVisible(false);
			return true;
		}
		public void ShowResultFrame(List<TreasureRewardData> ids)
		{
			m_showokbutton = false;
			this.SetVisible(true);
			m_rewardlist = ids;
            this.m_ResultPool.ReturnAll(false);
			// With exactly one reward, OK closes the frame; otherwise it calls OnOkButtonClicked.
			// An empty list also takes the else branch.
			if (m_rewardlist.Count == 1)
			{
				 this.m_OkButtonLabel.SetText(XStringDefineProxy.GetString("TreasureRewardOne"));
                 this.m_OkButton.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnOkButtonCloseClicked));
			}
			else
			{
                this.m_OkButtonLabel.SetText(XStringDefineProxy.GetString("TreasureRewardFive"));
				this.m_OkButton.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnOkButtonClicked));
			}
			ClearAllFx();
			// A single big reward anywhere in the list turns on the frame effect.
			for (int i = 0; i < m_rewardlist.Count; ++i)
			{
				if (m_rewardlist[i].isbig)
				{
					m_FxFrame.SetActive(true);
					break;
				}
			}
			m_OkButton.SetAlpha(0.0f);

			isshowOk = false;

			// Reward i is set up after i*0.1 s, so five rewards appear at 0, 0.1, 0.2, 0.3 and 0.4
			// s. The OK button follows at 5*0.1+0.1 = 0.6 s.
			for (int i = 0; i < m_rewardlist.Count; i++)
			{
				XSingleton<XTimerMgr>.singleton.SetTimer(i*0.1f, SetupItem, i);
			}
			XSingleton<XTimerMgr>.singleton.SetTimer(m_rewardlist.Count*0.1f + 0.1f, ShowOkButton, null);

		}
		void SetupItem(object o)
		{
			// The timers are not cancelled on hide, so each callback checks visibility first.
			if(!IsVisible())
				return;
			int index = (int)o;

			Vector3 pos = m_rewardlist.Count==1 ? m_OnePos : m_FivePos;

            GameObject gameObject = this.m_ResultPool.FetchGameObject(false);
			m_ResultList.Add(gameObject);
            IXUITweenTool m_CombineTween = gameObject.GetComponent("XUIPlayTween") as IXUITweenTool;
            GameObject gameObject2 = gameObject.transform.Find("ItemTpl").gameObject;
            IXUISprite component = gameObject.transform.Find("SpecialResult").GetComponent("XUISprite") as IXUISprite;
			Transform fx = gameObject.transform.Find("Fx");

			TreasuresItem.RowData item = doc.GetTreasuresItemDataByID((int)(m_rewardlist[index].id));

			XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(gameObject2, item.ItemID, item.ItemCount, false);
			if (m_rewardlist[index].isbig)
			{
				m_FxList.Add(CreateAndPlayFx("Effects/FX_Particle/UIfx/UI_jl_04_red", fx));
			}
			// Rewards fill a grid five wide. Index 7 gives column 7%5 = 2 and row 7/5 = 1, so x =
			// pos.x + 2*TplWidth and y = pos.y - TplHeight. The two-argument Vector3 sets z to 0.
			gameObject.transform.localPosition = new Vector3((pos.x + index%5 * m_ResultPool.TplWidth),(pos.y - index / 5 * m_ResultPool.TplHeight));
			if (m_rewardlist[index].isbig)
			{
				gameObject.transform.localScale = new Vector3(1.3f , 1.3f , 1.3f );
			}
			else
			{
				gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			}
			m_CombineTween.ResetTween(true);
			m_CombineTween.PlayTween(true, -1f);

			// The OK button is kept transparent while items are still appearing.
			m_OkButton.SetAlpha(0.0f);
		
		}
		void  ShowOkButton(object o)
		{
			if (!IsVisible())
				return;
			// Closing is enabled 0.5 s after the OK button starts its tween.
			XSingleton<XTimerMgr>.singleton.SetTimer(0.5f, ChangOkButtonStage, null);
			m_OkButtonTween.ResetTween(true);
			m_OkButtonTween.PlayTween(true, -1f);
			// The chest dialog opens once per chest result, because the flag is cleared right
			// after.
			if (doc.isChest)
			{
				XAnniversaryTreasureChestView.singleton.ShowFrame(doc.Chestitemcount);
				doc.isChest = false;
			}
			isshowOk = true;
		}
		void ChangOkButtonStage(object o)
		{
			m_showokbutton = true;
		}

		void ClearAllFx()
		{
			for (int i = 0; i < m_FxList.Count; i++)
			{
				DestroyFx(m_FxList[i]);
			}
			m_FxList.Clear();
		}
		public void DestroyFx(XFx fx)
		{
			if (fx == null)
				return;

			XSingleton<XFxMgr>.singleton.DestroyFx(fx, true);
		}
		/// <summary>
		/// Replays every stored effect and skips null entries, since CreateAndPlayFx returns null
		/// when creation fails and that null is still added to the list.
		/// </summary>
		public void RefreshSpriteFx()
		{
			for (int i = 0; i < m_FxList.Count; ++i)
			{
				if (m_FxList[i] != null)
				{
					m_FxList[i].Play();
				}
			}
		}
		XFx CreateAndPlayFx(string path, Transform parent)
		{
			XFx fx = XSingleton<XFxMgr>.singleton.CreateFx(path, null, true);
			if (fx == null)
				return null;
			fx.Play(parent, Vector3.zero, Vector3.one, 1f, true, false);
			return fx;
		}
	}
}
