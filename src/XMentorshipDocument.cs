/*
 * Holds the mentorship state: the latest mentor apply notice, the apply settings the player last
 * sent, the last relation operation with its reply, and a red-point flag that other code sets.
 * Relation operation replies are checked here, so a failure shows a tip and leaves the previous
 * operation and reply in place.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XMentorshipDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XMentorshipDocument");

		public override uint ID
		{
			get
			{
				return XMentorshipDocument.uuID;
			}
		}

		/// <summary>
		/// Resolves the registered instance by its id on each read, rather than holding a
		/// reference.
		/// </summary>
		public static XMentorshipDocument Doc
		{
			get
			{
				return XDocuments.GetSpecificDocument<XMentorshipDocument>(XMentorshipDocument.uuID);
			}
		}

		/// <summary>
		/// Unlike the other state here, this flag has a public setter and is written from outside
		/// the class.
		/// </summary>
		public bool HasRedPointOnTasks { get; set; }

		public NotifyMentorApplyData MentorApplyNotify { get; private set; }

		public UpdateMentorApplyStudentInfoArg MentorshipSetting { get; private set; }

		public MentorRelationOpArg LastRelationOp { get; private set; }

		public MentorRelationOpRes LastRelationOpReply { get; private set; }

		public void OnGetMentorshipNotify(PtcM2C_NotifyMentorApply roPtc)
		{
			this.MentorApplyNotify = roPtc.Data;
		}

		public void OnGetMentorshipSetting(UpdateMentorApplyStudentInfoArg oArg, UpdateMentorApplyStudentInfoRes oRes)
		{
			// The reply only confirms; the settings kept are the ones that were sent.
			this.MentorshipSetting = oArg;
		}

		public void OnGetMentorshipOpReply(MentorRelationOpArg oArg, MentorRelationOpRes oRes)
		{
			// The handler passes every error code but a rejected request on to here.
			if (oRes.error != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
				return;
			}
			this.LastRelationOp = oArg;
			this.LastRelationOpReply = oRes;
		}
	}
}
