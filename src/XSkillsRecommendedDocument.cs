using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The recommended skill setups: applying one, and the skills it leaves unlearned.
	/// </summary>
	internal class XSkillsRecommendedDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XSkillsRecommendedDocument");

		// The last successful reply for each setup type.
		private readonly Dictionary<int, RecommendSkillOperRes> _replies = new Dictionary<int, RecommendSkillOperRes>();

		public override uint ID
		{
			get
			{
				return XSkillsRecommendedDocument.uuID;
			}
		}

		public static XSkillsRecommendedDocument Doc
		{
			get
			{
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XSkillsRecommendedDocument.uuID) as XSkillsRecommendedDocument;
			}
		}

		public void SendRecommendSkillsOp(uint op)
		{
			RpcC2G_RecommendSkillOper rpc = new RpcC2G_RecommendSkillOper();
			rpc.oArg.op = op;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		public void OnGetRecommendSkillsOp(RecommendSkillOperArg oArg, RecommendSkillOperRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			// XSkillsResetView sends its setup type plus two as the op.
			int type = (int)oArg.op - 2;
			this._replies[type] = oRes;
			if (DlgBase<XSkillsResetView, XSkillsResetBehavior>.singleton.IsVisible())
			{
				DlgBase<XSkillsResetView, XSkillsResetBehavior>.singleton.Refresh(type);
			}
		}

		// null until a reply for the type has succeeded.
		public RecommendSkillOperRes GetRecommendSkillsRes(int type)
		{
			RecommendSkillOperRes res;
			return this._replies.TryGetValue(type, out res) ? res : null;
		}

		// The setup's skills, as its last reply gave them, that the player's skill record lacks.
		public List<uint> GetUnlearnedSkills(int type)
		{
			RecommendSkillOperRes res = this.GetRecommendSkillsRes(type);
			if (res == null)
			{
				return new List<uint>();
			}
			SkillRecord record = XDocuments.GetSpecificDocument<XSkillTreeDocument>(XSkillTreeDocument.uuID).SkillRecord;
			return res.skills.FindAll(skill => record == null || !record.skills.Contains(skill));
		}
	}
}
