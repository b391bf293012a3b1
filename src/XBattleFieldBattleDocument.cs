/*
 * Caches the latest battlefield data from server notifications and replies: revive info, fight
 * time, the rank request with its reply, and the role matchup. Each setter overwrites the previous
 * value. Doc finds the instance through the game's documents.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XBattleFieldBattleDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XBattleFieldBattleDocument");

		public override uint ID
		{
			get
			{
				return XBattleFieldBattleDocument.uuID;
			}
		}

		public static XBattleFieldBattleDocument Doc
		{
			get
			{
				// The as cast gives null if the component found is not this type.
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XBattleFieldBattleDocument.uuID) as XBattleFieldBattleDocument;
			}
		}

		public BattleFieldReliveInfo ReviveInfo;

		public BFFightTime FightTime;

		public BattleFieldRankArg RankArg;

		public BattleFieldRankRes RankData;

		public BattleFieldRoleAgainst BattleInfo;

		public void SetReviveTime(PtcG2C_BattleFieldReliveNtf roPtc)
		{
			this.ReviveInfo = roPtc.Data;
		}

		public void SetTime(PtcG2C_BFFightTimeNtf roPtc)
		{
			this.FightTime = roPtc.Data;
		}

		public void SetRankData(BattleFieldRankArg oArg, BattleFieldRankRes oRes)
		{
			// The request and its reply are kept together, so the two always belong to the same
			// query.
			this.RankArg = oArg;
			this.RankData = oRes;
		}

		public void SetBattleInfo(BattleFieldRoleAgainst oRes)
		{
			this.BattleInfo = oRes;
		}
	}
}
