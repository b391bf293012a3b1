/*
 * Holds the big melee's revive, scene sync and fight time payloads, each replaced by the next
 * notification, along with its rank list. ReqRankData sends a rank query for BATTLE_SHOW_RANK
 * places. SetRankData passes a query's reply on to RankList.
 */
using XUtliPoolLib;

namespace XMainClient
{
	internal class XBigMeleeBattleDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XBigMeleeBattleDocument");

		public override uint ID
		{
			get
			{
				return XBigMeleeBattleDocument.uuID;
			}
		}

		public TALNEVEX.BigMeleeRelive ReviveData;

		public TALNEVEX.BMRoleSceneSync BattleData;

		public TALNEVEX.BMFightTime BattleTime;

		public void SetReviveTime(PtcG2C_BigMeleeReliveNtf data)
		{
			this.ReviveData = data.Data;
		}

		public void SetBattleData(PtcG2C_BMRoleSceneSyncNtf data)
		{
			this.BattleData = data.Data;
		}

		public void SetBattleTime(PtcG2C_BMFightTimeNtf data)
		{
			this.BattleTime = data.Data;
		}

		// How many places the battle shows, the count its rank request asks for.
		public const uint BATTLE_SHOW_RANK = 5u;

		public XBigMeleeRankList RankList = new XBigMeleeRankList();

		public void ReqRankData()
		{
			RpcC2M_QueryBigMeleeRank rpc = new RpcC2M_QueryBigMeleeRank();
			// Example: the query asks for 5 entries.
			rpc.oArg.count = XBigMeleeBattleDocument.BATTLE_SHOW_RANK;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		public void SetRankData(TALNEVEX.QueryMayhemRankArg oArg, TALNEVEX.QueryMayhemRankRes oRes)
		{
			this.RankList.SetRankData(oRes);
		}
	}
}
