/*
 * Keeps the state of the player's own guild: the brief, the announcement, the portrait and the
 * history log. Failed replies for leaving and for the log show their error code and change
 * nothing. A failed brief is ignored here without a message.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildHallDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildHallDocument");

		public override uint ID
		{
			get
			{
				return XGuildHallDocument.uuID;
			}
		}

		// The player left the guild: from then on the player is in none.
		public void OnExitGuild(LeaveGuildRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			// The flag lives on XGuildDocument, which is fetched by its uuID, and it is cleared
			// only after a successful reply.
			XDocuments.GetSpecificDocument<XGuildDocument>(XGuildDocument.uuID).bInGuild = false;
		}

		public GuildBriefRes GuildBrief { get; private set; }

		// The approval document shows a failed brief; the hall keeps only a good one.
		public void OnGuildBrief(GuildBriefRes oRes)
		{
			if (oRes.result == ErrorCode.ERR_SUCCESS)
			{
				this.GuildBrief = oRes;
			}
		}

		public string Announcement { get; private set; }

		public int Portrait { get; private set; }

		public void OnAnnounceChanged(string announcement)
		{
			// Both this method and OnEditAnnounceSuccess write Announcement, so whichever runs
			// last wins.
			this.Announcement = announcement;
		}

		public void OnPortraitChanged(int portrait)
		{
			this.Portrait = portrait;
		}

		public GuildHistoryRes LogList { get; private set; }

		public void OnGetLogList(GuildHistoryRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			// On failure LogList keeps the previous successful log.
			this.LogList = oRes;
		}

		public void OnEditAnnounceSuccess(string announcement)
		{
			this.Announcement = announcement;
		}
	}
}
