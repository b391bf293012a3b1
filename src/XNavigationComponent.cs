using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Finds the entity's way through a scene that has a navigation map.
	/// </summary>
	internal class XNavigationComponent : XComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XNavigationComponent");

		public override uint ID
		{
			get
			{
				return XNavigationComponent.uuID;
			}
		}
	}
}
