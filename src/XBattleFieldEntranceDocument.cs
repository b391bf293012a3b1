/*
 * Keeps the last reply giving the number of point rewards left for the battlefield entrance. Its
 * Doc goes through XDocuments.GetSpecificDocument.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XBattleFieldEntranceDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XBattleFieldEntranceDocument");

		public override uint ID
		{
			get
			{
				return XBattleFieldEntranceDocument.uuID;
			}
		}

		public static XBattleFieldEntranceDocument Doc
		{
			get
			{
				return XDocuments.GetSpecificDocument<XBattleFieldEntranceDocument>(XBattleFieldEntranceDocument.uuID);
			}
		}

		// The point rewards left, as the server last counted them.
		public BattleFieldAwardNumRes PointRewardRemain { get; private set; }

		public void SetPointRewardRemainCount(BattleFieldAwardNumRes oRes)
		{
			this.PointRewardRemain = oRes;
		}
	}
}
