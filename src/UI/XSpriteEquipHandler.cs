/*
 * Shows the three equipment slots of one sprite: Init fetches a pooled item cell for each Part0 to
 * Part2 anchor and wires the slot backgrounds to OnSpriteClicked, and Refresh draws each slot from
 * SpriteInfo's equipment bag. While shown, RefreshSpriteEquips is the equipment document's on/off
 * callback and reloads the selected sprite with tips on; SetSpriteInfoAndRefresh shows any given
 * sprite with tips off.
 */
using UILib;
using UnityEngine;
using XUtliPoolLib;


namespace XMainClient.UI
{
	internal class XSpriteEquipHandler : DlgHandlerBase
	{
		public FightSpriteInfo SpriteInfo
		{
			get;
			set;
		}

		protected override string FileName
		{
			get
			{
				return "GameSystem/SpriteSystem/Spriteequip";
			}
		}

		protected override void Init()
		{
			base.Init();
			m_Doc = XDocuments.GetSpecificDocument<XSpriteSystemDocument>(XSpriteSystemDocument.uuID);
			m_EquipDoc = XDocuments.GetSpecificDocument<XSpriteEquipDocument>(XSpriteEquipDocument.uuID);
			Transform transform = base.transform.Find("ItemTpl");
			this.m_EquipPool.SetupPool(transform.parent.gameObject, transform.gameObject, 3u, false);
			// Cells are fetched between FakeReturnAll and ActualReturnAll and kept in
			// m_SpriteEquipObjList by slot index.
			this.m_EquipPool.FakeReturnAll();
			for (int i = 0; i < 3; i++)
			{
				GameObject gameObject = this.m_EquipPool.FetchGameObject(false);
				Transform transform2 = base.transform.Find("Part" + i);
				this.m_SpriteEquipObjList[i] = gameObject;
				gameObject.transform.localPosition = transform2.localPosition;
				ulong id = (ulong)((long)i);
				IXUISprite ixuisprite = transform2.Find("Bg").GetComponent("XUISprite") as IXUISprite;
				// The slot index is the ID read by OnSpriteClicked; Refresh gives the icon sprite
				// the same ID once an item is drawn.
				ixuisprite.ID = id;
				ixuisprite.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnSpriteClicked));
			}
			this.m_EquipPool.ActualReturnAll(false);
		}

		protected override void OnHide()
		{
			base.OnHide();
			this.m_EquipDoc.m_SpriteOnOffCallBack = null;
		}

		protected override void OnShow()
		{
			base.OnShow();
			this.m_EquipDoc.m_SpriteOnOffCallBack = new XSpriteEquipDocument.SpriteEquipOnOrOffCallback(this.RefreshSpriteEquips);
		}

		public void SetSpriteInfoAndRefresh(FightSpriteInfo spriteInfo)
		{
			this.showTips = false;
			this.SpriteInfo = spriteInfo;
			this.Refresh();
		}

		public void RefreshSpriteEquips()
		{
			this.showTips = true;
			this.SpriteInfo = this.m_Doc.ObtainCurrentSelectSprite();
			this.Refresh();
		}

		public void Refresh()
		{
			for (int i = 0; i < 3; i++)
			{
				// A null SpriteInfo leaves the cells as they were last drawn.
				if (this.SpriteInfo != null)
				{
					XItem xItem = this.SpriteInfo.SpriteEquipBag[i];
					if (xItem != null)
					{
						XSingleton<XItemDrawerMgr>.singleton.DrawItem(this.m_SpriteEquipObjList[i], xItem);
						ulong id = (ulong)((long)i);
						IXUISprite ixuisprite = this.m_SpriteEquipObjList[i].transform.Find("Icon").GetComponent("XUISprite") as IXUISprite;
						ixuisprite.ID = id;
						ixuisprite.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnSpriteClicked));
						this.m_SpriteEquipObjList[i].gameObject.name = XSingleton<XCommon>.singleton.StringCombine("equip", xItem.itemID.ToString());
					}
					else
					{
						XSingleton<XItemDrawerMgr>.singleton.DrawItem(this.m_SpriteEquipObjList[i], null);
					}
				}
			}
		}

		/// <summary>
		/// An occupied slot sets TooltipParam.BodyBag to this sprite's bag, which the suit frame
		/// counts, then opens the tooltip with showTips passed on; an empty slot shows a hint only
		/// when showTips is true.
		/// </summary>
		public void OnSpriteClicked(IXUISprite sp)
		{
			int num = (int)sp.ID;
			if (this.SpriteInfo != null && this.SpriteInfo.SpriteEquipBag[num] != null)
			{
				XSingleton<TooltipParam>.singleton.BodyBag = this.SpriteInfo.SpriteEquipBag;
				XSingleton<UiUtility>.singleton.ShowTooltipDialog(this.SpriteInfo.SpriteEquipBag[num], null, sp, this.showTips, 0u, false);
				return;
			}
			if (this.showTips)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("SpriteEquipGetTip"), "fece00");
			}
		}

		private XSpriteSystemDocument m_Doc;

		private XSpriteEquipDocument m_EquipDoc;

		private XUIPool m_EquipPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		private GameObject[] m_SpriteEquipObjList = new GameObject[3];

		/// <summary>
		/// True after RefreshSpriteEquips, false after SetSpriteInfoAndRefresh.
		/// </summary>
		private bool showTips;
	}
}
