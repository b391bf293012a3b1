using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Carries the entity through a charge (a dash of a skill).
	/// </summary>
	internal class XChargeComponent : XComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XChargeComponent");

		public override uint ID
		{
			get
			{
				return XChargeComponent.uuID;
			}
		}
	}
}
