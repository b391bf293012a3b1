/*
 * Holds values that other code sets: the seconds left of an activity, whether the platform share
 * award was taken, and the share reward info. Each setter just stores its argument.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XAchievementDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XAchievementDocument");

		public override uint ID
		{
			get
			{
				return XAchievementDocument.uuID;
			}
		}

		// Seconds left of the server-opening activity, as the last query reply gave them.
		public uint OpenServerActivityTimeLeft;

		public bool PlatShareAwardGot;

		public PlatformShareAwardPara ShareRewardsInfo;

		public void SetOpenServerActivityTime(uint timeLeft)
		{
			this.OpenServerActivityTimeLeft = timeLeft;
		}

		public void OnGetPlatShareAward()
		{
			// Only ever set to true here; nothing in this class clears it.
			this.PlatShareAwardGot = true;
		}

		public void UpdateShareRewardsInfo(PlatformShareAwardPara data)
		{
			this.ShareRewardsInfo = data;
		}
	}
}
