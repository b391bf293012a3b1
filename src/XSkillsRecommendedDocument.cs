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

		// The skills not learned under each setup type, as the last reply for that type gave them.
		private readonly Dictionary<int, List<uint>> _unlearnedSkills = new Dictionary<int, List<uint>>();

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
			this._unlearnedSkills[type] = oRes.unlearnedskills;
			if (DlgBase<XSkillsResetView, XSkillsResetBehavior>.singleton.IsVisible())
			{
				DlgBase<XSkillsResetView, XSkillsResetBehavior>.singleton.Refresh(type);
			}
		}

		public List<uint> GetUnlearnedSkills(int type)
		{
			List<uint> skills;
			return this._unlearnedSkills.TryGetValue(type, out skills) ? skills : new List<uint>();
		}
	}
}
