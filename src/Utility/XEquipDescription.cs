/*
 * Describes equipment items: they are drawn with the equip item drawer, use the equipment tooltip
 * dialog, and take the player's equip bag. Each getter looks up its singleton again on every
 * access.
 */
using UnityEngine;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;
namespace XMainClient.Utility
{
    class XEquipDescription : IXItemDescription
    {
        public XItemDrawer ItemDrawer
        {
            get { return XSingleton<XItemDrawerMgr>.singleton.equipItemDrawer; }
        }

        public XBodyBag BodyBag
        {
            get {
				return XSingleton<XGame>.singleton.Doc.XBagDoc.EquipBag; 
			}
        }

        public ITooltipDlg TooltipDlg
        {
            get { return UICommon.DlgBase<EquipTooltipDlg, EquipTooltipDlgBehaviour>.singleton; }
        }

    }
}
