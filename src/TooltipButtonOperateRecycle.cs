/*
 * Tooltip button, never red-pointed, that is shown only while the system given at construction is
 * open, and that opens that system on the item when clicked.
 */
using XUtliPoolLib;

namespace XMainClient
{
	// Recycling is done in the system given: the button opens it on the item.
	internal class TooltipButtonOperateRecycle : TooltipButtonOperateBase
	{
		private XSysDefine m_System;

		public TooltipButtonOperateRecycle(XSysDefine system)
		{
			this.m_System = system;
		}

		public override string GetButtonText()
		{
			return XStringDefineProxy.GetString("ToolTipButton_Recycle");
		}

		public override bool HasRedPoint(XItem item)
		{
			return false;
		}

		public override bool IsButtonVisible(XItem item)
		{
			return XSingleton<XGameSysMgr>.singleton.IsSystemOpened(this.m_System);
		}

		public override void OnButtonClick(ulong mainUID, ulong compareUID)
		{
			base.OnButtonClick(mainUID, compareUID);
			// The main item's UID is handed to the system so it opens on that item; compareUID
			// goes only to the base handler.
			XSingleton<XGameSysMgr>.singleton.OpenSystem(this.m_System, mainUID);
		}
	}
}
