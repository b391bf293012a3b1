/*
 * Describes jade items: they are drawn with the jade item drawer, show JadeTooltipDlg paired with
 * the generic TooltipDlgBehaviour, and have no body bag.
 */
using UnityEngine;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;
namespace XMainClient
{
	namespace Utility
	{
		class XJadeDescription : IXItemDescription
		{
			public XItemDrawer ItemDrawer
			{
				get { return XSingleton<XItemDrawerMgr>.singleton.jadeItemDrawer; }
			}

			public ITooltipDlg TooltipDlg
			{
                get { return UICommon.DlgBase<JadeTooltipDlg, TooltipDlgBehaviour>.singleton; }
			}
			public XBodyBag BodyBag
			{
				get { return null; }
			}
		}
	}
}
