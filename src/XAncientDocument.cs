/*
 * A document that stores the point count last given to ResPoint.
 */
using XUtliPoolLib;

namespace XMainClient
{
	internal class XAncientDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XAncientDocument");

		public override uint ID
		{
			get
			{
				return XAncientDocument.uuID;
			}
		}

		public uint Point { get; private set; }

		public void ResPoint(uint point)
		{
			this.Point = point;
		}
	}
}
