using UILib;
using UnityEngine;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient.UI
{
	internal class XMachineSkinViewBehavior : DlgBehaviourBase
	{
		public IXUIButton CloseBtn;

		// One row a skin: its name, owned and worn marks, and the activate and choose buttons.
		public XUIPool SkinPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

		private void Awake()
		{
			this.CloseBtn = base.transform.Find("Bg/Close").GetComponent("XUIButton") as IXUIButton;
			Transform skins = base.transform.Find("Bg/Skins");
			this.SkinPool.SetupPool(skins.gameObject, skins.Find("SkinTpl").gameObject, 3u, false);
		}
	}
}
