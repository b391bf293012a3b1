/*
 * Describes emblem items: they are drawn with the emblem item drawer, show the emblem tooltip
 * dialog, and use the player's emblem bag, which is looked up on every access.
 */
using UnityEngine;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	namespace Utility
	{
		class XEmblemDescription : IXItemDescription
		{
			public XItemDrawer ItemDrawer
			{
				get { return XSingleton<XItemDrawerMgr>.singleton.emblemItemDrawer; }
			}

			public XBodyBag BodyBag
			{
				get { return XSingleton<XGame>.singleton.Doc.XBagDoc.EmblemBag; }
			}
			public ITooltipDlg TooltipDlg
			{
                get { return UICommon.DlgBase<EmblemTooltipDlg, EmblemTooltipDlgBehaviour>.singleton; }
			}
		}
	}
}
