/*
 * Shows a popup that lists every attribute in the pet document's base info, one pooled row each,
 * plus a combat power total summed from those attributes. Init caches the power label, builds the
 * row pool from the AttrTpl template and closes the popup when the mask is clicked. OnShow
 * rebuilds the rows each time the popup opens.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI;
using UILib;
using TALNEVEX;


namespace XMainClient
{
	internal class MonsterPetAtrrView : DlgHandlerBase
	{
		protected override void Init()
		{
			base.Init();
			pptLbl = ((base.transform.Find("power/PowerPoint")).GetComponent("XUILabel") as IXUILabel);
			Transform transform = base.transform.Find("Panel/AttrTpl");
			m_attrPool.SetupPool(transform.parent.gameObject, transform.gameObject, 5, true);
			(base.transform.Find("Mask").GetComponent("XUISprite") as IXUISprite).RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnCloseClicked));
		}

		public override void RegisterEvent()
		{
			base.RegisterEvent();
		}

		public override void UnRegisterEvent()
		{
			base.UnRegisterEvent();
		}

		protected override void OnShow()
		{
			base.OnShow();
			this.RefreshAttrInfos();
		}

		protected override void OnHide()
		{
			base.OnHide();
		}

		private void RefreshAttrInfos()
		{
			AttrFrameParam attrFrameParam = new AttrFrameParam();
			// When there is no base info, the rows and power text from the last showing are left
			// as they were.
			bool flag = XMonsterPetDocument.Doc.BaseInfo == null;
			if (!flag)
			{
				double num = 0.0;
				List<FollowerMonsterAttr> allattr = XMonsterPetDocument.Doc.BaseInfo.allattr;
				// All rows go back to the pool first so they can be reused; a shorter list then
				// leaves no old rows behind.
				this.m_attrPool.ReturnAll(false);
				for (int i = 0; i < allattr.Count; i++)
				{
					GameObject gameObject = this.m_attrPool.FetchGameObject(false);
					gameObject.SetActive(true);
					// Rows stack downward from y = -140. With a template height of 40, row 2 sits
					// at -220.
					gameObject.transform.localPosition = new Vector3(0f, (float)(-140 - i * this.m_attrPool.TplHeight));
					(gameObject.transform.Find("Right").GetComponent("XUILabel") as IXUILabel).SetText(allattr[i].value.ToString());
					(gameObject.transform.Find("Left").GetComponent("XUILabel") as IXUILabel).SetText(XAttributeCommon.GetAttrStr((int)allattr[i].id));
					num += XSingleton<XPowerPointCalculator>.singleton.GetPPT(allattr[i].id, (double)allattr[i].value, null, -1);
				}
				// The summed power is rounded to a whole number, so 1234.6 shows as "1235".
				this.pptLbl.SetText(int.Parse(Math.Round(num).ToString()).ToString());
			}
		}

		private void OnCloseClicked(IXUISprite sp)
		{
			base.SetVisible(false);
		}

		private XUIPool m_attrPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		private IXUILabel pptLbl;
	}
}
