using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XRiftDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XRiftDocument");

		public override uint ID
		{
			get
			{
				return XRiftDocument.uuID;
			}
		}

		// The player's own rift rank; -1 when the player has none.
		public int MyRank { get; private set; }

		public void ResRank(int rank)
		{
			this.MyRank = rank;
		}

		// The scene time last told by the server; negative values are kept too.
		public int SceneTime { get; private set; }

		public void ResSceneTime(int time)
		{
			this.SceneTime = time;
		}

		// The floors whose first-pass reward the player has claimed.
		public List<int> FirstPassClaimedFloors { get; private set; } = new List<int>();

		public RiftFirstPassOpType FirstPassOp { get; private set; }

		public RiftFirstPassRewardRes FirstPassReply { get; private set; }

		public void SetFirstPassClaim(int floor)
		{
			if (!this.FirstPassClaimedFloors.Contains(floor))
			{
				this.FirstPassClaimedFloors.Add(floor);
			}
		}

		public void ResFisrtPassRwd(RiftFirstPassOpType opType, RiftFirstPassRewardRes oRes)
		{
			this.FirstPassOp = opType;
			this.FirstPassReply = oRes;
		}
		public RiftSceneInfoNtfData SceneInfo { get; private set; }

		public GetMyRiftInfoRes RiftInfo { get; private set; }

		public GetRiftGuildRankRes GuildRank { get; private set; }

		public void OnRiftSceneInfo(RiftSceneInfoNtfData data)
		{
			this.SceneInfo = data;
		}

		public void ResRiftInfo(GetMyRiftInfoRes oRes)
		{
			this.RiftInfo = oRes;
		}

		public void ResGuildRank(GetRiftGuildRankRes oRes)
		{
			this.GuildRank = oRes;
		}
	}
}
