/*
 * Its ID is the hash of the name XMoveComponent, computed once when the class loads.
 */
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Moves the entity's model.
	/// </summary>
	internal class XMoveComponent : XComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XMoveComponent");

		public override uint ID
		{
			get
			{
				return XMoveComponent.uuID;
			}
		}
	}
}
