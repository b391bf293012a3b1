using System.Collections.Generic;
using TALNEVEX;

namespace XMainClient
{
	/// <summary>
	/// What a card match keeps: the best hand and who holds it, the ranking, and the match info.
	/// </summary>
	internal abstract class XJokerMatchDocument : XDocComponent
	{
		public bool bAvaiableIconWhenShow;

		public List<uint> BestCards { get; private set; } = new List<uint>();

		public string BestRole { get; private set; }

		public List<string> RankNames { get; private set; } = new List<string>();

		public List<uint> RankPoints { get; private set; } = new List<uint>();

		public GuildCardMatchNtf MatchInfo { get; protected set; }

		public void SetBestJocker(List<uint> bestCards, string bestRole)
		{
			this.BestCards = new List<uint>(bestCards);
			this.BestRole = bestRole;
		}

		public void ReceiveJokerRank(List<string> name, List<uint> point)
		{
			this.RankNames = new List<string>(name);
			this.RankPoints = new List<uint>(point);
		}
	}
}
