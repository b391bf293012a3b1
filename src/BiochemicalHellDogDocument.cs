/*
 * Keeps the latest rank list reply as given. ReceiveRankList replaces it on every call, with no
 * error check and no null test.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class BiochemicalHellDogDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("BiochemicalHellDogDocument");

		public override uint ID
		{
			get
			{
				return BiochemicalHellDogDocument.uuID;
			}
		}

		public ClientQueryRankListRes RankList { get; private set; }

		public void ReceiveRankList(ClientQueryRankListRes oRes)
		{
			this.RankList = oRes;
		}
	}
}
