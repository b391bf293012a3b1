using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Another player's information: their appearance, sprites and pets as the server sends them.
	/// </summary>
	internal class XOtherPlayerInfoDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XOtherPlayerInfoDocument");

		public override uint ID
		{
			get
			{
				return XOtherPlayerInfoDocument.uuID;
			}
		}

		public UnitAppearance Appearance { get; private set; }

		// The reply that asked for the player's sprites.
		public UnitAppearance SpriteInfo { get; private set; }

		// The reply that asked for the player's pets.
		public UnitAppearance PetInfo { get; private set; }

		public void OnGetUnitAppearance(GetUnitAppearanceRes oRes)
		{
			this.Appearance = oRes.UnitAppearance;
		}

		public void OnGetSpriteInfoReturn(GetUnitAppearanceRes oRes)
		{
			this.SpriteInfo = oRes.UnitAppearance;
		}

		public void OnGetPetInfoReturn(GetUnitAppearanceRes oRes)
		{
			this.PetInfo = oRes.UnitAppearance;
		}
	}
}
