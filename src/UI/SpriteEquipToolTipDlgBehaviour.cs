/*
 * Before the base behaviour wakes, sets up a pool of description frames from the BasicAttr/DesTpl
 * template when it exists; the dialog returns these frames when it hides.
 */
using UnityEngine;
using XUtliPoolLib;


namespace XMainClient.UI
{
	internal class SpriteEquipToolTipDlgBehaviour : TooltipDlgBehaviour
	{
		protected override void Awake()
		{
			GameObject goRoot = base.transform.Find("Bg/Bg").gameObject;
			Transform transform = goRoot.transform.Find("ToolTip/ScrollPanel/BasicAttr/DesTpl");
			if (transform != null)
			{
				m_DesFramePool.SetupPool(goRoot, transform.gameObject, 2u, false);
			}
			base.Awake();
		}

		public XUIPool m_DesFramePool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
	}
}
