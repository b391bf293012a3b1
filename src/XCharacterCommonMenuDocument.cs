using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The menu of another player's name or head: it shows that player's appearance.
	/// </summary>
	internal class XCharacterCommonMenuDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XCharacterCommonMenuDocument");

		public override uint ID
		{
			get
			{
				return XCharacterCommonMenuDocument.uuID;
			}
		}

		// The appearance of the player the menu was last asked for.
		public UnitAppearance Appearance { get; private set; }

		// The menu of a role is asked as its appearance, which the menu shows. No caller shows
		// what the flag selects; nothing here depends on it.
		public static void ReqCharacterMenuInfo(ulong roleID, bool flag = false)
		{
			RpcC2M_GetUnitAppearanceNew rpc = new RpcC2M_GetUnitAppearanceNew();
			rpc.oArg.type = 4u;
			rpc.oArg.roleid = roleID;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		// The menu opens for the role the appearance belongs to, or, open, turns to it.
		public void OnGetUnitAppearance(GetUnitAppearanceRes oRes)
		{
			this.Appearance = oRes.UnitAppearance;
			XCharacterCommonMenuView menu = DlgBase<XCharacterCommonMenuView, XCharacterCommonMenuBehaviour>.singleton;
			menu.RoleID = oRes.UnitAppearance.uID;
			if (menu.IsVisible())
			{
				menu.SetBlock();
				menu.RefreshBtns();
			}
			else
			{
				menu.SetVisible(true, true);
			}
		}
	}
}
