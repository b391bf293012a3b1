/*
 * Describes ancient items: they are drawn with the normal item drawer, show the ancient tooltip
 * dialog, and have no body bag.
 */
using UnityEngine;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;
namespace XMainClient
{
    namespace Utility
    {
        class XAncientDescription : IXItemDescription
        {

            public XItemDrawer ItemDrawer
            {
                get { return XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer; }
            }

            public ITooltipDlg TooltipDlg
            {
                get { return UICommon.DlgBase<AncientTooltipDlg, AncientTooltipBehaviour>.singleton; }
            }

            public XBodyBag BodyBag
            {
                // Null for this kind of item. The equip, emblem, artifact and sprite equip
                // descriptions are the ones that return a bag.
                get { return null; }
            }
        }
    }
}
