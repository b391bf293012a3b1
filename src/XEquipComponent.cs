using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The equipment an entity's model wears.
	/// </summary>
	internal class XEquipComponent : XComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XEquipComponent");

		public bool RealTimeShadow;

		public override uint ID
		{
			get
			{
				return XEquipComponent.uuID;
			}
		}

		public void EnableRealTimeShadow(bool enable)
		{
			this.RealTimeShadow = enable;
		}

		// The clip that the fishing rod in the entity's hand plays.
		public string FishingRodAnimation { get; private set; }

		public void PlayFishingRodAnimation(string clip)
		{
			this.FishingRodAnimation = clip;
		}
	}
}
