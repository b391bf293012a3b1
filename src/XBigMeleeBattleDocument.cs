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

		// How many places the battle shows: the count its last rank request asked for.
		public static uint BATTLE_SHOW_RANK { get; private set; }

		public XBigMeleeRankList RankList = new XBigMeleeRankList();

		public void ReqRankData(uint count)
		{
			XBigMeleeBattleDocument.BATTLE_SHOW_RANK = count;
			RpcC2M_QueryBigMeleeRank rpc = new RpcC2M_QueryBigMeleeRank();
			rpc.oArg.count = count;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		public void SetRankData(TALNEVEX.QueryMayhemRankArg oArg, TALNEVEX.QueryMayhemRankRes oRes)
		{
			this.RankList.SetRankData(oRes);
		}
	}
}
