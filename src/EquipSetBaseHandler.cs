/*
 * Base class for handlers that show classes as menu items. Init builds the item pool from the
 * ProfTpl template, finds the page label under the parent's Prof/V, loads the data and shows
 * PageName. Each OnShow reloads the data through SetData, rebuilds the items, records each one in
 * mProfGoArr and then calls Refresh. Subclasses supply m_dataList through SetData and handle
 * clicks in OnClickProfMenuItem.
 */
using System.Collections.Generic;
using UILib;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// A class dropdown: one menu item per class of m_dataList (up to m_maxNum), the chosen one
	/// marked, and the chosen class's name on the page label beside the frame.
	/// </summary>
	internal abstract class EquipSetBaseHandler : DlgHandlerBase
	{
		/// <summary>
		/// Links a menu item's Select marker to the class number it stands for.
		/// </summary>
		protected class ProfGo
		{
			public GameObject select;

			public int num;
		}

		protected int m_curSelect;

		protected int m_maxNum;

		protected List<XTuple<int, string>> m_dataList;

		protected List<ProfGo> mProfGoArr = new List<ProfGo>();

		private XUIPool m_profPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		private IXUILabel m_pageLab;

		protected abstract void SetData();

		protected abstract void Refresh();

		protected abstract string PageName { get; }

		protected override void Init()
		{
			base.Init();
			Transform tpl = base.transform.Find("List/ProfTpl");
			this.m_profPool.SetupPool(tpl.parent.gameObject, tpl.gameObject, 4u, false);
			this.m_pageLab = base.transform.parent.Find("Prof/V").GetComponent("XUILabel") as IXUILabel;
			this.SetData();
			this.SetText(this.PageName);
		}

		protected override void OnShow()
		{
			base.OnShow();
			this.SetData();
			// The pool and mProfGoArr are both cleared before the rebuild, so the list always
			// matches the items now shown.
			this.m_profPool.ReturnAll(false);
			this.mProfGoArr.Clear();
			// At most m_maxNum entries become items; with m_maxNum 3 and five entries, only the
			// first three appear. m_dataList must be set by SetData, or reading Count throws.
			for (int i = 0; i < this.m_maxNum && i < this.m_dataList.Count; i++)
			{
				GameObject go = this.m_profPool.FetchGameObject(false);
				IXUISprite sprite = go.GetComponent("XUISprite") as IXUISprite;
				// The class number is stored in the sprite ID so the click handler can tell which
				// item was pressed.
				sprite.ID = (ulong)this.m_dataList[i].Item1;
				sprite.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnClickProfMenuItem));
				(go.transform.Find("Name").GetComponent("XUILabel") as IXUILabel).SetText(this.m_dataList[i].Item2);
				ProfGo prof = new ProfGo();
				prof.select = go.transform.Find("Select").gameObject;
				prof.num = this.m_dataList[i].Item1;
				prof.select.SetActive(prof.num == this.m_curSelect);
				this.mProfGoArr.Add(prof);
			}
			this.Refresh();
		}

		protected abstract void OnClickProfMenuItem(IXUISprite _cb);

		protected void SetText(string pageName)
		{
			this.m_pageLab.SetText(pageName);
		}
	}
}
