/*
 * Holds the first-clear state: the rank list, the first-clear info, the top role info, the last
 * reward and praise replies, and two outer red dot flags. Each reply handler first passes its
 * error through ShowError, which shows the code and makes the handler return before storing
 * anything, so every stored reply is a successful one. The rank list is the exception: it is
 * stored without a check and also handed to XDragonNestDocument.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class FirstPassDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("FirstPassDocument");

		public override uint ID
		{
			get
			{
				return FirstPassDocument.uuID;
			}
		}

		public static FirstPassDocument Doc
		{
			get
			{
				return XDocuments.GetSpecificDocument<FirstPassDocument>(FirstPassDocument.uuID);
			}
		}

		public ClientQueryRankListRes RankList { get; private set; }

		public void OnGetRankList(ClientQueryRankListRes oRes)
		{
			this.RankList = oRes;
			// The top rune view shows the first-clear rank too.
			XDocuments.GetSpecificDocument<XDragonNestDocument>(XDragonNestDocument.uuID).OnGetRankList(oRes);
		}


		public FirstPassInfoReqRes FirstPassInfo { get; private set; }

		public FirstPassGetTopRoleInfoRes TopRoleInfo { get; private set; }

		public GetFirstPassRewardRes LastReward { get; private set; }

		public CommendFirstPassRes LastCommend { get; private set; }

		// The outer red dots: a praise reward and a first-clear reward waiting.
		public bool HasCommendReward { get; private set; }

		public bool HasFirstPassReward { get; private set; }

		public void OnGetFirstPassInfo(FirstPassInfoReqRes oRes)
		{
			if (this.ShowError(oRes.error))
			{
				return;
			}
			this.FirstPassInfo = oRes;
		}

		/// <summary>
		/// Sets both flags at once from the caller's values; neither flag is computed here.
		/// </summary>
		public void RefreshOutRedDot(bool hasCommendReward, bool hasFirstPassReward)
		{
			this.HasCommendReward = hasCommendReward;
			this.HasFirstPassReward = hasFirstPassReward;
		}

		public void OnGetFirstPassReward(GetFirstPassRewardRes oRes)
		{
			if (this.ShowError(oRes.error))
			{
				return;
			}
			this.LastReward = oRes;
		}

		public void OnGetCommendFirstPass(CommendFirstPassRes oRes)
		{
			if (this.ShowError(oRes.error))
			{
				return;
			}
			this.LastCommend = oRes;
		}

		public void OnGetFirstPassTopRoleInfo(FirstPassGetTopRoleInfoRes oRes)
		{
			if (this.ShowError(oRes.error))
			{
				return;
			}
			this.TopRoleInfo = oRes;
		}

		/// <summary>
		/// Returns true when the code is not ERR_SUCCESS, after showing it, so the caller stops.
		/// Returns false when the caller may store the reply.
		/// </summary>
		private bool ShowError(ErrorCode error)
		{
			if (error == ErrorCode.ERR_SUCCESS)
			{
				return false;
			}
			XSingleton<UiUtility>.singleton.ShowErrorCode(error);
			return true;
		}

		// The most first-clear team members whose models are shown.
		public const int MaxAvata = 6;
	}
}
