using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Keeps the entity standing through hits while it endures.
	/// </summary>
	internal class XEndureComponent : XComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XEndureComponent");

		public override uint ID
		{
			get
			{
				return XEndureComponent.uuID;
			}
		}
	}
}
