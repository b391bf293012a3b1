/*
 * Holds the one value the sky arena entrance keeps, the ready-phase time, which each SetTime call
 * replaces.
 */
using XUtliPoolLib;

namespace XMainClient
{
	internal class XSkyArenaEntranceDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XSkyArenaEntranceDocument");

		public override uint ID
		{
			get
			{
				return XSkyArenaEntranceDocument.uuID;
			}
		}

		// The ready-phase time the last notice carried.
		public uint Time;

		public void SetTime(uint time)
		{
			this.Time = time;
		}
	}
}
