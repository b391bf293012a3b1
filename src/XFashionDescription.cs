/*
 * Two item descriptions for fashion items: general fashion items and hair items. Both use the
 * normal item drawer and have no body bag, and they differ only in which tooltip dialog they
 * return.
 */
using UnityEngine;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;
namespace XMainClient
{
	namespace Utility
	{
		class XFashionDescription : IXItemDescription
		{

			public XItemDrawer ItemDrawer
			{
				get { return XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer; }
			}

			public ITooltipDlg TooltipDlg
			{
				get { return UICommon.DlgBase<FashionTooltipDlg, FashionTooltipDlgBehaviour>.singleton; }
			}
			public XBodyBag BodyBag
			{
				get { return null; }
			}
		}
		class XFashionHairDescription : IXItemDescription
		{

			public XItemDrawer ItemDrawer
			{
				get { return XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer; }
			}

			public ITooltipDlg TooltipDlg
			{
				// Hair items get their own tooltip dialog instead of the general fashion one.
				get { return UICommon.DlgBase<FashionHairToolTipDlg, FashionHairToolTipBehaviour>.singleton; }
			}
			public XBodyBag BodyBag
			{
				get { return null; }
			}
		}
	}
}
