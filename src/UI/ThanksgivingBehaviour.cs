/*
 * Binds the thanksgiving dialog's widgets when it wakes. These are a Result node with its Block
 * sprite, the close, help and shop controls, and the time label. There are also two sides, each
 * with an item grid and a get button, and the right side adds a progress bar, its number label and
 * the button's text label.
 */
using UnityEngine;
using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class ThanksgivingBehaviour : DlgBehaviourBase
	{
		public Transform m_Result;

		public IXUISprite m_Block;

		public IXUIButton m_closedBtn;

		public IXUISprite m_Help;

		public IXUIButton m_shopBtn;

		public Transform m_leftGird;

		public Transform m_rightGird;

		public IXUILabel time_Label;

		public IXUIButton m_leftgetbtn;

		public IXUILabel m_ProgBarNum;

		public IXUIProgress m_ProgBar;

		public IXUIButton m_Rightgetbtn;

		public IXUILabel m_RightgetbtnLabel;

		private void Awake()
		{
			this.m_Result = base.transform.Find("Bg/Result");
			// Block is found under Result rather than from the root, so it is tied to that node.
			this.m_Block = (this.m_Result.Find("Block").GetComponent("XUISprite") as IXUISprite);
			this.m_closedBtn = (base.transform.Find("Bg/Close").GetComponent("XUIButton") as IXUIButton);
			this.m_Help = (base.transform.Find("Bg/Help").GetComponent("XUISprite") as IXUISprite);
			this.m_shopBtn = (base.transform.Find("Bg/Shop").GetComponent("XUIButton") as IXUIButton);
			this.m_leftGird = base.transform.Find("Bg/Left/Grid");
			this.m_rightGird = base.transform.Find("Bg/Right/Grid");
			this.time_Label = (base.transform.Find("Bg/Time").GetComponent("XUILabel") as IXUILabel);
			this.m_leftgetbtn = (base.transform.Find("Bg/Left/GetBtn").GetComponent("XUIButton") as IXUIButton);
			this.m_ProgBarNum = (base.transform.Find("Bg/Right/ProgBar/Num").GetComponent("XUILabel") as IXUILabel);
			// The number label is a child of the progress bar whose value it shows.
			this.m_ProgBar = (base.transform.Find("Bg/Right/ProgBar").GetComponent("XUIProgress") as IXUIProgress);
			this.m_Rightgetbtn = (base.transform.Find("Bg/Right/GetBtn").GetComponent("XUIButton") as IXUIButton);
			this.m_RightgetbtnLabel = (base.transform.Find("Bg/Right/GetBtn/T").GetComponent("XUILabel") as IXUILabel);
		}
	}
}
