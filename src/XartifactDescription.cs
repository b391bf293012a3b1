/*
 * Describes artifact items: they are drawn with the normal item drawer, show the artifact tooltip
 * dialog, and use the player's artifact bag from the bag document.
 */
using UnityEngine;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	namespace Utility
	{
		class XartifactDescription : IXItemDescription
		{
			public XItemDrawer ItemDrawer
			{
				get { return XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer; }
			}

			public XBodyBag BodyBag
			{
				get { return XSingleton<XGame>.singleton.Doc.XBagDoc.ArtifactBag; }
			}

			public ITooltipDlg TooltipDlg
			{
                get { return UICommon.DlgBase<ArtifactToolTipDlg, ArtifactTooltipDlgBehaviour>.singleton; }
			}
		}
	}
}
