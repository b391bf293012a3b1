/*
 * Holds guild sign-in data: the record log, the sign-in and box-fetch replies paired with their
 * requests, the overall check-in info, and the chest progress and box mask. Every reply handler
 * shows the error code of a failed reply and keeps the earlier value. SetChestStateAndProgress
 * takes its two values with no check.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildSignInDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildSignInDocument");

		public override uint ID
		{
			get
			{
				return XGuildSignInDocument.uuID;
			}
		}

		/// <summary>
		/// Public and set by other code; nothing here reads or changes it.
		/// </summary>
		public uint SignInSelection { get; set; }

		public GetGuildCheckinRecordsRes LogList { get; private set; }

		public GuildCheckinArg SignInArg { get; private set; }

		public GuildCheckinRes SignInRes { get; private set; }

		public QueryGuildCheckinRes AllInfo { get; private set; }

		public GetGuildCheckinBoxArg FetchBoxArg { get; private set; }

		public GetGuildCheckinBoxRes FetchBoxRes { get; private set; }

		public uint Progress { get; private set; }

		public uint BoxMask { get; private set; }

		public void onGetLogList(GetGuildCheckinRecordsRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			this.LogList = oRes;
		}

		public void OnSignIn(GuildCheckinArg oArg, GuildCheckinRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			// The request and the reply are stored together so a reader sees which request the
			// reply answers.
			this.SignInArg = oArg;
			this.SignInRes = oRes;
		}

		public void OnGetAllInfo(QueryGuildCheckinRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			this.AllInfo = oRes;
		}

		public void OnFetchBox(GetGuildCheckinBoxArg oArg, GetGuildCheckinBoxRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			this.FetchBoxArg = oArg;
			this.FetchBoxRes = oRes;
		}

		public void SetChestStateAndProgress(uint progress, uint boxMask)
		{
			// Both values are replaced together, so the mask never pairs with a progress value
			// from another update. BoxMask is stored as given.
			this.Progress = progress;
			this.BoxMask = boxMask;
		}
	}
}
