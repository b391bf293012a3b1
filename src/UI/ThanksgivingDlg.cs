/*
 * Runs a full-screen event panel that talks to the server through RpcC2G_AYiXiaRequest with
 * request codes 1 (fetch state), 2 (normal claim) and 3 (confirmed super claim). RefreshView
 * redraws every slot, the progress bar and the two buttons from a response. ShowBigReward first
 * pops up a newly gained big reward, then refreshes. The two public fields carry state from one
 * response to the next. To_reward keeps the previous reward bitmask for comparison. HAVGET counts
 * the claimed big rewards and picks the diamond cost shown when a super claim is confirmed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UILib;
using XUtliPoolLib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class ThanksgivingDlg : DlgBase<ThanksgivingDlg, ThanksgivingBehaviour>
	{
		/// <summary>
		/// Number of big-reward rows whose bit is set in the last response's reward mask,
		/// recomputed by RefreshView and used by OnClickReward as a 1-based index into
		/// AYiXia_DiamondConsume.
		/// </summary>
		public int HAVGET;

		/// <summary>
		/// Reward bitmask from the most recent RefreshView; ShowBigReward compares a new mask
		/// against it.
		/// </summary>
		public uint To_reward;

		public override string fileName
		{
			get
			{
				return "GameSystem/Thanksgiving/ThanksgivingDlg";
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

		public override bool pushstack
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
			// The result popup stays hidden until ShowBigReward finds a newly set bit; clicking
			// m_Block hides it again.
			this.uiBehaviour.m_Result.gameObject.SetActive(false);
		}

		public override void RegisterEvent()
		{
			base.RegisterEvent();
			this.uiBehaviour.m_closedBtn.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnCloseDlg));
			this.uiBehaviour.m_Help.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnHelpClicked));
			this.uiBehaviour.m_shopBtn.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnShop));
			this.uiBehaviour.m_Block.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.Oncloseresult));
		}

		private void Oncloseresult(IXUISprite btn)
		{
			this.uiBehaviour.m_Result.gameObject.SetActive(false);
		}

		public void OnHelpClicked(IXUISprite button)
		{
			DlgBase<XCommonHelpTipView, XCommonHelpTipBehaviour>.singleton.ShowHelp(XSysDefine.XSys_ContinueChargeTwo);
		}

		private bool OnShop(IXUIButton btn)
		{
			DlgBase<MallSystemDlg, MallSystemBehaviour>.singleton.ShowShopSystem(XSysDefine.XSys_ContinueChargeTwoShop, 0uL);
			return true;
		}

		protected override void OnShow()
		{
			this.ReqInfo();
		}

		protected override void OnHide()
		{
		}

		private bool OnCloseDlg(IXUIButton btn)
		{
			base.SetVisibleWithAnimation(false, null);
			return true;
		}

		private bool OnGetReward(IXUIButton button)
		{
			RpcC2G_GetGoddessTrialRewards rpcC2G_GetGoddessTrialRewards = new RpcC2G_GetGoddessTrialRewards();
			XSingleton<XClientNetwork>.singleton.Send(rpcC2G_GetGoddessTrialRewards);
			return true;
		}

		private bool OnGoToShop(IXUIButton button)
		{
			DlgBase<MallSystemDlg, MallSystemBehaviour>.singleton.ShowShopSystem(XSysDefine.XSys_Mall_Tear, 0uL);
			return true;
		}

		public void ShowBigReward(TALNEVEX.AYiXiaRequestRes oRes)
		{
			// XOR leaves only the bits that differ between the new and the stored mask, e.g.
			// stored 0b0011 and new 0b0111 give 0b0100, so row 2 is shown.
			uint num = oRes.reward ^ this.To_reward;
			SeqList<int> sequence4List = XSingleton<XGlobalConfig>.singleton.GetSequence4List("AYiXia_BigReward", true);
			for (int i = 0; i < sequence4List.Count; i++)
			{
				// Only the lowest differing bit is drawn, because the loop breaks after the first
				// match.
				if (((long)(1 << i) & (long)((ulong)num)) > 0L)
				{
					this.uiBehaviour.m_Result.gameObject.SetActive(true);
					Transform transform = this.uiBehaviour.m_Result.Find("ResultTpl/ItemTpl");
					XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(transform.gameObject, sequence4List[i, 0], sequence4List[i, 1], false);
					ItemList.RowData itemConf = XBagDocument.GetItemConf(sequence4List[i, 0]);
					(transform.Find("Name").GetComponent("XUILabel") as IXUILabel).SetText(itemConf.ItemName[0]);
					IXUISprite ixuisprite = transform.Find("Icon").GetComponent("XUISprite") as IXUISprite;
					ixuisprite.ID = (ulong)((long)sequence4List[i, 0]);
					ixuisprite.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick));
					break;
				}
			}
			// Refreshing afterwards replaces To_reward, so the next comparison uses this
			// response's mask.
			this.RefreshView(oRes);
		}

		public void RefreshView(TALNEVEX.AYiXiaRequestRes oRes)
		{
			this.To_reward = oRes.reward;
			this.HAVGET = 0;
			SeqList<int> sequence3List = XSingleton<XGlobalConfig>.singleton.GetSequence3List("AYiXia_DailyGift", false);
			SeqList<int> sequence4List = XSingleton<XGlobalConfig>.singleton.GetSequence4List("AYiXia_BigReward", false);
			// Fills four fixed slots named icon1 to icon4; each config row gives the item id in
			// column 0 and the count in column 1.
			for (int i = 0; i < 4; i++)
			{
				Transform transform = this.uiBehaviour.m_leftGird.Find("icon" + (i + 1).ToString());
				XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(transform.gameObject, sequence3List[i, 0], sequence3List[i, 1], false);
				IXUISprite ixuisprite = transform.Find("Icon").GetComponent("XUISprite") as IXUISprite;
				ixuisprite.ID = (ulong)((long)sequence3List[i, 0]);
				ixuisprite.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick));
			}
			// One right-hand slot per big-reward row; bit j of reward marks row j as claimed,
			// which shows its "ylq" marker and adds to HAVGET.
			for (int j = 0; j < sequence4List.Count; j++)
			{
				Transform transform2 = this.uiBehaviour.m_rightGird.Find("icon" + (j + 1).ToString());
				XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer.DrawItem(transform2.gameObject, sequence4List[j, 0], sequence4List[j, 1], false);
				IXUISprite ixuisprite2 = transform2.Find("Icon").GetComponent("XUISprite") as IXUISprite;
				ixuisprite2.ID = (ulong)((long)sequence4List[j, 0]);
				ixuisprite2.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(XSingleton<UiUtility>.singleton.OnItemClick));
				if (((long)(1 << j) & (long)((ulong)oRes.reward)) > 0L)
				{
					this.HAVGET++;
				}
				transform2.Find("ylq").gameObject.SetActive(((long)(1 << j) & (long)((ulong)oRes.reward)) > 0L);
			}
			int @int = XSingleton<XGlobalConfig>.singleton.GetInt("AYiXia_BuyLimitTimes");
			int int2 = XSingleton<XGlobalConfig>.singleton.GetInt("AYiXia_BuyRewardSatiety");
			this.uiBehaviour.time_Label.SetText(XStringDefineProxy.GetString("AYiXia_Time"));
			// Enabled only while at least one purchase remains and satiety is below the threshold,
			// e.g. limit 3, purchtimes 2, satiety 40 of 100 gives enabled.
			this.uiBehaviour.m_leftgetbtn.SetEnable((long)@int - (long)((ulong)oRes.purchtimes) >= 1L && (long)((ulong)oRes.satiety) < (long)int2, false);
			this.uiBehaviour.m_leftgetbtn.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnClickRecharge));
			this.uiBehaviour.m_ProgBarNum.SetText(oRes.satiety.ToString() + "/" + int2.ToString());
			// Bar fraction, e.g. satiety 40 of 100 gives 0.4.
			float num = (float)oRes.satiety / (float)int2;
			this.uiBehaviour.m_ProgBar.value = num;
			// Below the threshold the progress bar shows; at or above it the claim button shows
			// instead.
			this.uiBehaviour.m_ProgBar.gameObject.SetActive((long)((ulong)oRes.satiety) < (long)int2);
			this.uiBehaviour.m_Rightgetbtn.gameObject.SetActive((long)((ulong)oRes.satiety) >= (long)int2);
			List<int> intList = XSingleton<XGlobalConfig>.singleton.GetIntList("AYiXia_DiamondConsume");
			// When isget is set, the button switches to the super-claim ID 3 and its visibility
			// depends only on HAVGET, overriding the satiety check above. It hides once HAVGET
			// exceeds the number of cost entries.
			if (oRes.isget)
			{
				this.uiBehaviour.m_Rightgetbtn.ID = 3uL;
				this.uiBehaviour.m_RightgetbtnLabel.SetText(XStringDefineProxy.GetString("AYiXia_SuperGet"));
				if (this.HAVGET > intList.Count)
				{
					this.uiBehaviour.m_Rightgetbtn.gameObject.SetActive(false);
				}
				else
				{
					this.uiBehaviour.m_Rightgetbtn.gameObject.SetActive(true);
				}
			}
			else
			{
				this.uiBehaviour.m_Rightgetbtn.ID = 2uL;
				this.uiBehaviour.m_RightgetbtnLabel.SetText(XStringDefineProxy.GetString("AYiXia_NormalGet"));
			}
			// Click handlers are registered again on every refresh.
			this.uiBehaviour.m_Rightgetbtn.RegisterClickEventHandler(new ButtonClickEventHandler(this.OnClickReward));
		}

		private void ReqInfo()
		{
			RpcC2G_AYiXiaRequest rpcC2G_AYiXiaRequest = new RpcC2G_AYiXiaRequest();
			rpcC2G_AYiXiaRequest.oArg.request = 1u;
			XSingleton<XClientNetwork>.singleton.Send(rpcC2G_AYiXiaRequest);
		}

		private void Getward()
		{
			RpcC2G_AYiXiaRequest rpcC2G_AYiXiaRequest = new RpcC2G_AYiXiaRequest();
			rpcC2G_AYiXiaRequest.oArg.request = 2u;
			XSingleton<XClientNetwork>.singleton.Send(rpcC2G_AYiXiaRequest);
		}

		private bool SuperGet(IXUIButton go)
		{
			// The confirm dialog is closed before request 3 is sent.
			XSingleton<UiUtility>.singleton.CloseModalDlg();
			RpcC2G_AYiXiaRequest rpcC2G_AYiXiaRequest = new RpcC2G_AYiXiaRequest();
			rpcC2G_AYiXiaRequest.oArg.request = 3u;
			XSingleton<XClientNetwork>.singleton.Send(rpcC2G_AYiXiaRequest);
			return true;
		}

		public bool OnClickReward(IXUIButton go)
		{
			// ID 2 claims directly. Any other ID asks for confirmation with a diamond cost first.
			if (go.ID == 2uL)
			{
				this.Getward();
			}
			else
			{
				List<int> intList = XSingleton<XGlobalConfig>.singleton.GetIntList("AYiXia_DiamondConsume");
				// Treating zero claims as one keeps the index at 0, e.g. HAVGET 2 shows
				// intList[1].
				if (this.HAVGET == 0)
				{
					this.HAVGET = 1;
				}
				XSingleton<UiUtility>.singleton.ShowModalDialog(string.Format(XStringDefineProxy.GetString("AYiXia_SuperGetTips"), intList[this.HAVGET - 1]), XStringDefineProxy.GetString("COMMON_OK"), XStringDefineProxy.GetString("COMMON_CANCEL"), new ButtonClickEventHandler(this.SuperGet));
			}
			return true;
		}

		public bool OnClickRecharge(IXUIButton go)
		{
			// Buys the limited gift named by the AYiXia_ParamID config value, then asks the server
			// for fresh state so the panel redraws.
			XDocuments.GetSpecificDocument<XRechargeDocument>(XRechargeDocument.uuID).XIAPBuyLimitGift(XSingleton<XGlobalConfig>.singleton.GetValue("AYiXia_ParamID"), 200);
			this.ReqInfo();
			return true;
		}
	}
}
