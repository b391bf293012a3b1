/*
 * Describes sprite equipment: it uses the normal item drawer and the sprite equipment tooltip
 * dialog, and takes its body bag from the currently selected sprite.
 */
using UnityEngine;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;
namespace XMainClient
{
	namespace Utility
	{
		class XSpriteEquipDescription : IXItemDescription
		{
			public XItemDrawer ItemDrawer
			{
				get { return XSingleton<XItemDrawerMgr>.singleton.normalItemDrawer; }
			}

			public XBodyBag BodyBag
            {
                get 
                {
                    // The bag follows whichever sprite is selected when the property is read, so
                    // two reads can return different bags. With no sprite selected the result is
                    // null.
                    FightSpriteInfo ele=XSpriteSystemDocument.Doc.ObtainCurrentSelectSprite();
                    if (ele == null)
                        return null;
                    return ele.SpriteEquipBag;
                }
            }

            public ITooltipDlg TooltipDlg
            {
                get { return UICommon.DlgBase<SpriteEquipToolTipDlg, SpriteEquipToolTipDlgBehaviour>.singleton; }
            }
		}
	}
}
