using System.Collections.Generic;

namespace XMainClient.UI
{
	// A dialog given as DlgHandlerBase.EnsureCreate's parentDlg: it updates the handlers created for
	// it each frame while it and they are shown, and has them redraw when it comes back to the top.
	internal interface IParentDlg
	{
		List<DlgHandlerBase> Handlers { get; }

		void StackRefresh();
	}
}
