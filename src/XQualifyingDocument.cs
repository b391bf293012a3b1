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

		public ClientQueryRankListRes RankInfo { get; private set; }

		public int RankProfession { get; private set; }

		public ClientQueryRankListRes LastSeasonRankInfo { get; private set; }

		public void OnGetRankInfo(ClientQueryRankListRes oRes, int profession)
		{
			this.RankInfo = oRes;
			this.RankProfession = profession;
		}

		public void OnGetLastSeasonRankInfo(ClientQueryRankListRes oRes)
		{
			this.LastSeasonRankInfo = oRes;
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
