using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Fishing at home: the player's fishing level and experience, as the server sent them.
	/// </summary>
	internal class XHomeFishingDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("HomeFishingDocument");

		public override uint ID
		{
			get
			{
				return XHomeFishingDocument.uuID;
			}
		}

		public uint FishingLevel { get; private set; }

		public uint CurrentExp { get; private set; }

		public void SetLevelExpInfo(uint level, uint exp)
		{
			this.FishingLevel = level;
			this.CurrentExp = exp;
		}

		// Fishing at home stops on the server.
		public void ErrorLeaveFishing()
		{
			XSingleton<XClientNetwork>.singleton.Send(new PtcC2M_GardenFishStop());
		}
	}
}
