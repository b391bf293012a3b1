using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Turns the entity to face its direction.
	/// </summary>
	internal class XRotationComponent : XComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XRotationComponent");

		public override uint ID
		{
			get
			{
				return XRotationComponent.uuID;
			}
		}
	}
}
