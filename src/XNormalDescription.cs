/*
 * Default item description: it uses the normal item drawer and the general item tooltip dialog,
 * and returns a null body bag.
 */
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;
namespace XMainClient
{
    namespace Utility
    {
        class XNormalDescription : IXItemDescription
        {
			public XItemDrawer ItemDrawer
			{
				get { return XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer; }
			}

			public ITooltipDlg TooltipDlg
			{
                get { return UICommon.DlgBase<ItemTooltipDlg, ItemTooltipDlgBehaviour>.singleton; }
			}
			public XBodyBag BodyBag
			{
				get { return null; }
			}
        }
    }
}
