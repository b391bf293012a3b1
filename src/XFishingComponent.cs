using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// On a role while it fishes, holding its fishing rod.
	/// </summary>
	internal class XFishingComponent : XComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XFishingComponent");

		public override uint ID
		{
			get
			{
				return XFishingComponent.uuID;
			}
		}
	}
}
