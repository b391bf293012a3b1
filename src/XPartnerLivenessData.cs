/*
 * Holds the partner liveness state owned by the partner document; both the liveness reply and the
 * chest reply go through that document's ShowFailure check before anything is kept.
 */
using System.Collections.Generic;
using TALNEVEX;

namespace XMainClient
{
	/// <summary>
	/// The partners' liveness: the last liveness reply and the chests taken since.
	/// </summary>
	internal class XPartnerLivenessData
	{
		public GetPartnerLivenessRes LivenessInfo { get; private set; }

		public HashSet<int> TakenChests { get; private set; } = new HashSet<int>();

		public void OnGetPartnerLivenessInfoBack(GetPartnerLivenessRes oRes)
		{
			if (XPartnerDocument.ShowFailure(oRes == null ? ErrorCode.ERR_FAILED : oRes.result))
			{
				return;
			}
			this.LivenessInfo = oRes;
		}

		public void OnTakePartnerChestBack(int index, TakePartnerChestRes oRes)
		{
			if (XPartnerDocument.ShowFailure(oRes == null ? ErrorCode.ERR_FAILED : oRes.result))
			{
				return;
			}
			// Records the index the caller passed, not a value from the reply; as a set, taking
			// the same chest twice keeps one entry.
			this.TakenChests.Add(index);
		}
	}
}
