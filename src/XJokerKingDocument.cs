using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XJokerKingDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XJokerKingDocument");

		public override uint ID
		{
			get
			{
				return XJokerKingDocument.uuID;
			}
		}

		public bool bAvaiableIconWhenShow;

		public List<uint> BestCards { get; private set; } = new List<uint>();

		public string BestRole { get; private set; }

		public List<string> RankNames { get; private set; } = new List<string>();

		public List<uint> RankPoints { get; private set; } = new List<uint>();

		public GuildCardMatchNtf MatchInfo { get; private set; }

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

		public void ReceiveJokerKingMatchInfo(GuildCardMatchNtf data)
		{
			this.MatchInfo = data;
			this.IsGameOver = false;
		}

		public bool IsGameOver { get; private set; }

		// A refund notice ends the game on the client.
		public void JokerKingGameOver()
		{
			this.IsGameOver = true;
		}
	}
}
