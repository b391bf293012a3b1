/*
 * Holds the league battle state the server sends: battle info, season info, the queried team with
 * its request, the create and dissolve notices, and whether the team is matching. Replies that
 * carry a result code show a system tip on failure and keep the old values. The create and
 * dissolve notices exclude each other, because each one clears the other's stored notice.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XFreeTeamVersusLeagueDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XFreeTeamVersusLeagueDocument");

		public override uint ID
		{
			get
			{
				return XFreeTeamVersusLeagueDocument.uuID;
			}
		}

		public static XFreeTeamVersusLeagueDocument Doc
		{
			get
			{
				// This property looks the document up through XDocuments.GetSpecificDocument by
				// the same uuID.
				return XDocuments.GetSpecificDocument<XFreeTeamVersusLeagueDocument>(XFreeTeamVersusLeagueDocument.uuID);
			}
		}

		public GetLeagueBattleInfoRes BattleInfo { get; private set; }

		public UpdateLeagueBattleSeasonInfo SeasonInfo { get; private set; }

		public GetLeagueTeamInfoArg TeamQuery { get; private set; }

		public GetLeagueTeamInfoRes TeamInfo { get; private set; }

		public NotifyLeagueTeamCreate TeamCreated { get; private set; }

		public NotifyLeagueTeamDissolve TeamDissolved { get; private set; }

		public bool IsTeamMatching { get; private set; }

		public void OnGetLeagueBattleInfo(GetLeagueBattleInfoRes oRes)
		{
			// The handler passes every result but a rejected request on to here.
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
				return;
			}
			this.BattleInfo = oRes;
		}

		public void OnGetLeagueSeasonInfo(PtcM2C_UpdateLeagueBattleSeasonInfo roPtc)
		{
			this.SeasonInfo = roPtc.Data;
		}

		public void OnGetLeagueTeamInfo(GetLeagueTeamInfoArg oArg, GetLeagueTeamInfoRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
				return;
			}
			// The request and the reply are saved together and only on success, and the dissolve
			// notice clears both, so TeamQuery always belongs to TeamInfo.
			this.TeamQuery = oArg;
			this.TeamInfo = oRes;
		}

		public void OnTeamLeagueCreateNtf(PtcM2C_NotifyLeagueTeamCreate roPtc)
		{
			this.TeamCreated = roPtc.Data;
			// A new team drops any earlier dissolve notice.
			this.TeamDissolved = null;
		}

		public void OnTeamLeagueDissolveNtf(PtcM2C_NotifyLeagueTeamDissolve roPtc)
		{
			// The dissolve notice, not the leave reply, clears the local team state.
			this.TeamDissolved = roPtc.Data;
			this.TeamCreated = null;
			this.TeamQuery = null;
			this.TeamInfo = null;
			// Matching is reset as well, so a dissolved team never stays marked as matching.
			this.IsTeamMatching = false;
		}

		public void SetTeamMatchState(bool isMatching)
		{
			// No server check happens here. Besides this call, only the dissolve notice changes
			// the flag.
			this.IsTeamMatching = isMatching;
		}
	}
}
