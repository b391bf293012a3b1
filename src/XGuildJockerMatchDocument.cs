using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildJockerMatchDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildJockerMatchDocument");

		public override uint ID
		{
			get
			{
				return XGuildJockerMatchDocument.uuID;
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

		public void ReceiveGuildJokerMatchInfo(GuildCardMatchNtf data)
		{
			this.MatchInfo = data;
		}
	}
}
