using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XQualifyingDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XQualifyingDocument");

		public override uint ID
		{
			get
			{
				return XQualifyingDocument.uuID;
			}
		}

		public XQualifyingRankList RankList = new XQualifyingRankList();

		// The profession the board was asked for.
		public int RankProfession { get; private set; }

		public XQualifyingRankList LastSeasonRankList = new XQualifyingRankList();

		public void OnGetRankInfo(ClientQueryRankListRes oRes, int profession)
		{
			if (XRankDocument.FillRankList(oRes, this.RankList))
			{
				this.RankProfession = profession;
			}
		}

		public void OnGetLastSeasonRankInfo(ClientQueryRankListRes oRes)
		{
			XRankDocument.FillRankList(oRes, this.LastSeasonRankList);
		}


		// The match queue: when the player joined it (server time), while matching.
		public uint MatchTime { get; private set; }

		public bool IsMatching { get; private set; }

		public void SetMatchTime(uint time, bool isMatching)
		{
			this.MatchTime = time;
			this.IsMatching = isMatching;
		}

		// The point rewards claimed, by index.
		public List<uint> FetchedPointRewards { get; } = new List<uint>();

		public void RefreshPointReward(uint index)
		{
			if (!this.FetchedPointRewards.Contains(index))
			{
				this.FetchedPointRewards.Add(index);
			}
		}

		public PkAllInfo QualifyingInfo { get; private set; }

		public PkAllInfo ChallengeRecordInfo { get; private set; }

		public void SetQualifyingInfo(PkAllInfo info)
		{
			this.QualifyingInfo = info;
		}

		public void SetChallengeRecordInfo(PkAllInfo info)
		{
			this.ChallengeRecordInfo = info;
		}

		// The qualifying red point, set by the server's hint notices.
		public bool RedPoint { get; set; }
	}
}
