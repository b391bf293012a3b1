using UnityEngine;
using XMainClient.UI.UICommon;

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
		}
	}
}
