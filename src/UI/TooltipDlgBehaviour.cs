/*
 * Base tooltip behaviour that finds the main and compare tooltips under Bg/Bg when it wakes, and
 * sets up the pool of extra attribute frames.
 */
using UnityEngine;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	internal class TooltipDlgBehaviour : DlgBehaviourBase
	{
		public GameObject m_MainToolTip;

		public GameObject m_CompareToolTip;

		protected virtual void Awake()
		{
			Transform root = base.transform.Find("Bg/Bg");
			this.m_MainToolTip = root.Find("ToolTip").gameObject;
			this.m_CompareToolTip = root.Find("CompareToolTip").gameObject;
			// The frame template sits inside the main tooltip's ScrollPanel, but pooled frames are
			// created under Bg/Bg; EquipTooltipDlg moves each frame it fetches under a
			// ScrollPanel.
			this.m_AttrFramePool.SetupPool(root.gameObject, root.Find("ToolTip/ScrollPanel/AttrFrameTpl").gameObject, 2u, false);
		}

		// Extra attribute frames that a tooltip appends below its basic ones.
		public XUIPool m_AttrFramePool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
	}
}
