using System.Collections.Generic;

namespace XMainClient.UI
{
	// A dialog given as DlgHandlerBase.EnsureCreate's parentDlg: it updates the handlers created for
	// it each frame while it and they are shown.
	internal interface IParentDlg
	{
		List<DlgHandlerBase> Handlers { get; }
	}
}
