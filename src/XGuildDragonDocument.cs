/*
 * Holds the guild dragon boss state: the remaining battle time, the encouragement count, the last
 * end-of-challenge notice and the boss role rank board. Replies and notices overwrite these
 * values, and GuildBossTimeOut forces the time left to zero.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildDragonDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildDragonDocument");

		public override uint ID
		{
			get { return XGuildDragonDocument.uuID; }
		}

		// Set while the server's hint for the guild dragon system is present.
		public bool bCanFight { get; set; }

		public uint TimeLeft { get; private set; }

		public uint EncourageCount { get; private set; }

		public NoticeGuildBossEnd ChallengeResult { get; private set; }

		public void OnGetBattleInfo(getguildbosstimeleftRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			// Set only on success. A failed reply shows its code and keeps the earlier time.
			this.TimeLeft = oRes.timeleft;
		}

		public void GuildBossTimeOut()
		{
			// Clears the time directly, without any server reply.
			this.TimeLeft = 0u;
		}

		public void OnNotifyEncourage(uint count)
		{
			this.EncourageCount = count;
		}

		public void DragonChallengeResult(NoticeGuildBossEnd data)
		{
			this.ChallengeResult = data;
		}

		/// <summary>
		/// Created once and filled in place by OnGuildBossRoleRank, so any holder of this reference
		/// sees each update.
		/// </summary>
		public XGuildDragonGuildRoleRankList GuildBossRoleRankList = new XGuildDragonGuildRoleRankList();

		// A failed reply keeps the board as it was.
		public void OnGuildBossRoleRank(ClientQueryRankListRes oRes)
		{
			XRankDocument.FillRankList(oRes, this.GuildBossRoleRankList);
		}
	}
}
