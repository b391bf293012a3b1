/*
 * Holds the next-day reward status as the server reports it, a state value and the time left, both
 * replaced together by RefreshStatus.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XNextDayRewardDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XNextDayRewardDocument");

		public override uint ID
		{
			get
			{
				return XNextDayRewardDocument.uuID;
			}
		}

		public uint State { get; private set; }

		public uint TimeLeft { get; private set; }

		public void RefreshStatus(uint state, uint timeleft)
		{
			this.State = state;
			this.TimeLeft = timeleft;
		}
	}
}
