using System.Collections.Generic;
using TALNEVEX;

namespace XMainClient
{
	/// <summary>
	/// The dragon guild's liveness: the last liveness reply and the chests taken since.
	/// </summary>
	internal class XDragonGuildLivenessData
	{
		public GetPartnerLivenessRes LivenessInfo { get; private set; }

		public HashSet<uint> TakenChests { get; private set; } = new HashSet<uint>();

		public void OnGetDragonGuildLivenessInfoBack(GetPartnerLivenessRes oRes)
		{
			this.LivenessInfo = oRes;
		}

		public void OnTakeDragonGuildChestBack(TakePartnerChestArg oArg, TakePartnerChestRes oRes)
		{
			this.TakenChests.Add(oArg.index);
		}
	}
}
