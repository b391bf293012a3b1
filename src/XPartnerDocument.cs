/*
 * Holds the partner state: the info and detail replies, the shop record, the last make-result and
 * update notices, and whether a leave is pending. Each reply handler hands its result, or
 * ERR_FAILED when the reply is null, to ShowFailure and keeps the reply only when that reports
 * success. The liveness data sits in its own object owned by this document, is reached statically
 * through Doc, and uses the same ShowFailure check.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XPartnerDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XPartnerDocument");

		public override uint ID
		{
			get { return XPartnerDocument.uuID; }
		}

		public static XPartnerDocument Doc
		{
			get { return XSingleton<XGame>.singleton.Doc.GetXComponent(XPartnerDocument.uuID) as XPartnerDocument; }
		}

		public static XPartnerLivenessData PartnerLivenessData
		{
			// Goes through Doc on each read, so it returns the liveness data of whichever instance
			// is registered.
			get { return XPartnerDocument.Doc.m_LivenessData; }
		}

		/// <summary>
		/// Created along with the document; nothing here assigns it again.
		/// </summary>
		private XPartnerLivenessData m_LivenessData = new XPartnerLivenessData();

		public bool IsHadLivenessRedPoint { get; set; }

		public GetPartnerInfoRes PartnerInfo { get; private set; }

		public GetPartnerDetailInfoRes PartnerDetailInfo { get; private set; }

		public GetPartnerShopRecordRes ShopRecord { get; private set; }

		public MakePartnerResult MakeResult { get; private set; }

		public UpdatePartnerToClient PartnerUpdate { get; private set; }

		// Set once leaving the partners is asked for, cleared when that is cancelled.
		public bool IsLeaving { get; private set; }

		public void OnGetPartnerInfoBack(GetPartnerInfoRes oRes)
		{
			// A null reply counts as ERR_FAILED, so it is reported and dropped like a failed one
			// instead of being dereferenced.
			if (XPartnerDocument.ShowFailure(oRes == null ? ErrorCode.ERR_FAILED : oRes.result))
			{
				return;
			}
			this.PartnerInfo = oRes;
		}

		public void OnGetPartDetailInfoBack(GetPartnerDetailInfoRes oRes)
		{
			if (XPartnerDocument.ShowFailure(oRes == null ? ErrorCode.ERR_FAILED : oRes.result))
			{
				return;
			}
			this.PartnerDetailInfo = oRes;
		}

		public void OnLeavePartnerBack(LeavePartnerRes oRes)
		{
			if (XPartnerDocument.ShowFailure(oRes == null ? ErrorCode.ERR_FAILED : oRes.result))
			{
				return;
			}
			this.IsLeaving = true;
		}

		public void OnCancleLeavePartnerBack(CancelLeavePartnerRes oRes)
		{
			if (XPartnerDocument.ShowFailure(oRes == null ? ErrorCode.ERR_FAILED : oRes.result))
			{
				return;
			}
			this.IsLeaving = false;
		}

		public void OnGetShopRecordBack(GetPartnerShopRecordRes oRes)
		{
			if (XPartnerDocument.ShowFailure(oRes == null ? ErrorCode.ERR_FAILED : oRes.result))
			{
				return;
			}
			this.ShopRecord = oRes;
		}

		public void MakePartnerResult(PtcM2C_MakePartnerResultNtf roPtc)
		{
			this.MakeResult = roPtc.Data;
		}

		public void UpdatePartnerToClient(PtcM2C_UpdatePartnerToClient roPtc)
		{
			this.PartnerUpdate = roPtc.Data;
		}

		// A missing reply or a failed result shows its error code, as the handlers sharing the liveness replies do.
		internal static bool ShowFailure(ErrorCode result)
		{
			// Returns true only after showing an error, which every caller takes as the signal to
			// stop.
			if (result == ErrorCode.ERR_SUCCESS)
			{
				return false;
			}
			XSingleton<UiUtility>.singleton.ShowErrorCode(result);
			return true;
		}
	}
}
