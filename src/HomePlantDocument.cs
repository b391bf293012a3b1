/*
 * Keeps the garden replies for expelling a sprite, for stealing and for opening farmland. The last
 * two also keep the farmland id the caller passes. The steal and open handlers store the reply
 * before checking it, so a failed reply is kept as well and its code is shown as a tip.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class HomePlantDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("HomePlantDocument");

		public override uint ID
		{
			get
			{
				return HomePlantDocument.uuID;
			}
		}

		public static HomePlantDocument Doc
		{
			get
			{
				return XSingleton<XGame>.singleton.Doc.GetXComponent(HomePlantDocument.uuID) as HomePlantDocument;
			}
		}

		public GardenExpelSpriteRes ExpelSpriteReply { get; private set; }

		public uint StealFarmlandID { get; private set; }

		public GardenStealRes StealReply { get; private set; }

		public uint NewFarmlandID { get; private set; }

		public OpenGardenFarmlandRes NewFarmlandReply { get; private set; }

		public void OnDriveTroubleMakerBack(GardenExpelSpriteRes oRes)
		{
			// Stored as received, with no error check and no tip.
			this.ExpelSpriteReply = oRes;
		}

		public void OnHomeStealBack(uint farmlandID, GardenStealRes oRes)
		{
			this.StealFarmlandID = farmlandID;
			this.StealReply = oRes;
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
			}
		}

		public void OnBreakNewFarmlandBack(uint farmlandID, OpenGardenFarmlandRes oRes)
		{
			this.NewFarmlandID = farmlandID;
			this.NewFarmlandReply = oRes;
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
			}
		}
	}
}
