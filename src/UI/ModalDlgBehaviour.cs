/*
 * Behaviour of a modal tip that, on waking, finds its text label and its OK and Cancel buttons,
 * each with a label, under Tip.
 */
using XMainClient.UI.UICommon;
using UILib;

namespace XMainClient.UI
{
	internal class ModalDlgBehaviour : DlgBehaviourBase
	{
		public IXUILabel m_Text;

		public IXUIButton m_OkButton;

		public IXUILabel m_OkLabel;

		public IXUIButton m_CancelButton;

		public IXUILabel m_CancelLabel;

		private void Awake()
		{
			this.m_Text = (base.transform.Find("Tip/Text").GetComponent("XUILabel") as IXUILabel);
			this.m_OkButton = (base.transform.Find("Tip/OK").GetComponent("XUIButton") as IXUIButton);
			this.m_OkLabel = (base.transform.Find("Tip/OK/Label").GetComponent("XUILabel") as IXUILabel);
			this.m_CancelButton = (base.transform.Find("Tip/Cancel").GetComponent("XUIButton") as IXUIButton);
			this.m_CancelLabel = (base.transform.Find("Tip/Cancel/Label").GetComponent("XUILabel") as IXUILabel);
		}

		/// <summary>
		/// A second name for m_OkButton that differs only in case; both give the same button.
		/// </summary>
		public IXUIButton m_OKButton
		{
			get
			{
				return this.m_OkButton;
			}
		}
	}
}
