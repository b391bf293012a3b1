/*
 * Shows a small dialog, loaded from the WinningTips prefab, that displays a single number. The
 * behaviour binds the close sprite and the Num label. The view looks up the anniversary treasure
 * document in Init and hides itself when the close sprite is clicked. ShowFrame makes the dialog
 * visible and writes the count; the reward handler calls it when the document's isChest flag is
 * set.
 */
using UnityEngine;
using XUtliPoolLib;
using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    internal class XAnniversaryTreasureChestBehaviour : DlgBehaviourBase
    {
		public IXUISprite m_Close;
		public IXUILabel m_Num;
		private void Awake()
        {
			m_Close = base.transform.Find("Bg/Close").GetComponent("XUISprite") as IXUISprite;
			m_Num = base.transform.Find("Bg/ItemTpl/Num").GetComponent("XUILabel") as IXUILabel;
		}
	}
	class XAnniversaryTreasureChestView : DlgBase<XAnniversaryTreasureChestView, XAnniversaryTreasureChestBehaviour>
	{
		XAnniversaryTreasureDocument doc = null;

		public override int group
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
		public override bool isMainUI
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
		public override string fileName
		{
			get
			{
				return "GameSystem/AnniversaryTreasure/WinningTips";
			}
		}

		protected override void Init()
		{
			base.Init();
			this.doc = XDocuments.GetSpecificDocument<XAnniversaryTreasureDocument>(XAnniversaryTreasureDocument.uuID);
			this.uiBehaviour.m_Close.RegisterSpriteClickEventHandler(new SpriteClickEventHandler(this.OnCloseClick));

		}
		private void OnCloseClick(IXUISprite sp)
		{
			this.SetVisible(false);
		}
		protected override void OnShow()
		{
			base.OnShow();
		}
		/// <summary>
		/// The dialog is made visible before the label is written, so the count is set on a shown
		/// frame.
		/// </summary>
		public void ShowFrame(uint num)
		{
			this.SetVisible(true);
			uiBehaviour.m_Num.SetText(num.ToString());
		}
	}
}
