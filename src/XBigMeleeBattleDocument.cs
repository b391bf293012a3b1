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

		// The reply's rows in its order; the player's own row is the one with the player's role, or
		// an empty one off the board.
		public void SetRankData(TALNEVEX.QueryMayhemRankArg oArg, TALNEVEX.QueryMayhemRankRes oRes)
		{
			this.RankList.rankList.Clear();
			this.RankList.myRankInfo = null;
			ulong roleID = XSingleton<XAttributeMgr>.singleton.XPlayerData.RoleID;
			for (int i = 0; i < oRes.ranklist.Count; i++)
			{
				XBigMeleeRankInfo info = new XBigMeleeRankInfo();
				info.ProcessData(oRes.ranklist[i]);
				this.RankList.rankList.Add(info);
				if (info.id == roleID)
				{
					this.RankList.myRankInfo = info;
				}
			}
			if (this.RankList.myRankInfo == null)
			{
				XBigMeleeRankInfo mine = new XBigMeleeRankInfo();
				mine.InitMyData();
				mine.rank = XRankDocument.INVALID_RANK;
				this.RankList.myRankInfo = mine;
			}
		}
	}
}
