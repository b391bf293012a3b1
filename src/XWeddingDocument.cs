/*
 * Caches the client's marriage and wedding state as notices and replies arrive. Notices are stored
 * as received, while request replies are stored only when their code is ERR_SUCCESS; otherwise the
 * error is shown through UiUtility and the earlier value stays. A divorce clears both relation
 * replies, and successfully taken partner chests collect by index without duplicates. Properties
 * are privately set, so these handlers are their only writers, apart from IsHadLivenessRedPoint
 * and the public fields.
 */
using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XWeddingDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XWeddingDocument");

		public override uint ID
		{
			get
			{
				return XWeddingDocument.uuID;
			}
		}

		public static XWeddingDocument Doc
		{
			get
			{
				// Finds the document under its uuID; the as cast gives null if the component found
				// there is of another type.
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XWeddingDocument.uuID) as XWeddingDocument;
			}
		}

		public bool IsHadLivenessRedPoint { get; set; }

		public NotifyMarriageApplyData MarriageApply { get; private set; }

		public NotifyMarriageDivorceApplyData MarriageDivorceApply { get; private set; }

		public GetMarriageRelationRes MarriageRelation { get; private set; }

		/// <summary>
		/// Holds a GetMarriageRelationRes like MarriageRelation, but filled through
		/// OnGetPartDetailInfoBack.
		/// </summary>
		public GetMarriageRelationRes PartnerDetail { get; private set; }

		/// <summary>
		/// Keeps the argument of the last successful relation operation; its reply isn't stored.
		/// </summary>
		public MarriageRelationOpArg RelationOperation { get; private set; }

		/// <summary>
		/// Set on every privilege reply, failures included, unlike the other replies, which keep
		/// their old value on error.
		/// </summary>
		public ErrorCode MarriagePrivilegeResult { get; private set; }

		public int MarriageLevel { get; private set; }

		public MarriageLevelValueNtfData MarriageLevelValue { get; private set; }

		public GetMarriageLivenessRes PartnerLiveness { get; private set; }

		/// <summary>
		/// Indices of partner chests taken successfully, each at most once; the list is public, so
		/// outside code can change it as well.
		/// </summary>
		public List<int> TakenChests = new List<int>();

		public GetAllWeddingInfoRes AllWeddingInfo { get; private set; }

		public HoldWeddingRes HoldWedding { get; private set; }

		public GetWeddingInviteInfoRes WeddingInviteInfo { get; private set; }

		public WeddingInviteNtf WeddingInvite { get; private set; }

		public WeddingInviteOperatorArg InviteOperation { get; private set; }

		public EnterWeddingSceneRes EnterWeddingScene { get; private set; }

		public WeddingLoadInfoNtf WeddingLoadInfo { get; private set; }

		public WeddingStateNtf WeddingState { get; private set; }

		public WeddingEventNtf WeddingSceneEvent { get; private set; }

		public WeddingOperatorArg SceneOperation { get; private set; }

		public void OnGetMarriageApplyNotify(PtcM2C_NotifyMarriageApply roPtc)
		{
			this.MarriageApply = roPtc.Data;
		}

		public void OnGetMarriageDivorceNotify(PtcM2C_NotifyMarriageDivorceApply roPtc)
		{
			this.MarriageDivorceApply = roPtc.Data;
		}

		public void OnGetMarriageRelationInfo(GetMarriageRelationRes oRes)
		{
			// On failure the error is shown and MarriageRelation keeps its previous reply.
			if (oRes.error != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.error);
				return;
			}
			this.MarriageRelation = oRes;
		}

		// The same reply as OnGetMarriageRelationInfo, which has already shown its error.
		public void OnGetPartDetailInfoBack(GetMarriageRelationRes oRes)
		{
			if (oRes.error != ErrorCode.ERR_SUCCESS)
			{
				// Returns without showing anything; PartnerDetail keeps its old value.
				return;
			}
			this.PartnerDetail = oRes;
		}

		public void OnGetMarriageRelationOp(MarriageRelationOpArg oArg, MarriageRelationOpRes oRes)
		{
			if (oRes.error != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.error);
				return;
			}
			this.RelationOperation = oArg;
		}

		public void OnCoupleDivorce(DelPreShow data)
		{
			// Clears both relation replies; RelationOperation, MarriageLevel and the liveness data
			// keep their values.
			this.MarriageRelation = null;
			this.PartnerDetail = null;
		}

		public void OnGetMarriagePrivilege(ErrorCode error)
		{
			// Stored before the check so readers can see a failed result too.
			this.MarriagePrivilegeResult = error;
			if (error != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(error);
			}
		}

		public void OnMarriageNewPrivilegeNtf(int marriageLevel)
		{
			this.MarriageLevel = marriageLevel;
		}

		public void OnMarriageLevelValueChangeNtf(MarriageLevelValueNtfData data)
		{
			this.MarriageLevelValue = data;
		}

		public void OnGetPartnerLivenessInfo(GetMarriageLivenessRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			this.PartnerLiveness = oRes;
		}

		public void OnTakePartnerChestBack(int index, TakeMarriageChestRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			// The Contains check keeps a repeated success for one index from adding a duplicate:
			// taking chest 2 twice leaves a single 2.
			if (!this.TakenChests.Contains(index))
			{
				this.TakenChests.Add(index);
			}
		}

		public void OnGetAllWeddingInfo(GetAllWeddingInfoRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			this.AllWeddingInfo = oRes;
		}

		public void OnHoldWedding(HoldWeddingRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			this.HoldWedding = oRes;
		}

		public void OnGetWeddingInviteInfo(GetWeddingInviteInfoRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			this.WeddingInviteInfo = oRes;
		}

		public void WeddingInviteNtf(PtcM2C_WeddingInviteNtf roPtc)
		{
			this.WeddingInvite = roPtc.Data;
		}

		public void OnWeddingInviteOperate(WeddingInviteOperatorArg oArg, WeddingInviteOperatorRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			// Only the argument is kept; the reply is used just for its result code.
			this.InviteOperation = oArg;
		}

		public void OnEnterWedding(EnterWeddingSceneRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			this.EnterWeddingScene = oRes;
		}

		public void OnWeddingLoadingInfoNtf(PtcG2C_WeddingLoadInfoNtf roPtc)
		{
			this.WeddingLoadInfo = roPtc.Data;
		}

		public void WeddingStateNtf(PtcG2C_WeddingStateNtf roPtc)
		{
			this.WeddingState = roPtc.Data;
		}

		public void WeddingSceneEventNtf(PtcG2C_WeddingEventNtf roPtc)
		{
			this.WeddingSceneEvent = roPtc.Data;
		}

		public void OnWeddingSceneOperator(WeddingOperatorArg oArg, WeddingOperatorRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			// Only the argument is kept; the reply is used just for its result code.
			this.SceneOperation = oArg;
		}

		/// <summary>The last wedding car notice, kept as received.</summary>
		public WeddingCarNotify WeddingCar;

		public void OnGetWeddingCarNtf(PtcG2C_WeddingCarNtf roPtc)
		{
			// Like the other notices, the data is stored with no check and replaces the earlier
			// notice.
			this.WeddingCar = roPtc.Data;
		}
	}
}
