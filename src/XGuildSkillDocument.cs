/*
 * Caches guild skill data: learn replies with their requests, study replies, the skill info list
 * and the full skill data. Study and list replies go through ShowFailure and are kept only on
 * success. Learn replies and skill data updates are stored as received.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildSkillDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildSkillDocument");

		public override uint ID
		{
			get { return XGuildSkillDocument.uuID; }
		}

		public LearnGuildSkillAgr LearnArg { get; private set; }

		public LearnGuildSkillRes LearnResult { get; private set; }

		public StudyGuildSkillRes StudyResult { get; private set; }

		public AskGuildSkillInfoReq SkillList { get; private set; }

		public GuildSkillAllData SkillData { get; private set; }

		public void ReceiveLearnGuildSKill(LearnGuildSkillAgr oArg, LearnGuildSkillRes oRes)
		{
			// There is no result check, so a failed learn reply still replaces the last one.
			this.LearnArg = oArg;
			this.LearnResult = oRes;
		}

		// The handler passes every code but an invalid request, so the code is checked here.
		public void OnStudyGuildSkill(StudyGuildSkillRes oRes)
		{
			if (XGuildSkillDocument.ShowFailure(oRes.errorcode))
			{
				return;
			}
			this.StudyResult = oRes;
		}

		public void OnSkillList(AskGuildSkillInfoReq oRes)
		{
			if (XGuildSkillDocument.ShowFailure(oRes.errorcode))
			{
				return;
			}
			// On failure SkillList keeps the previous successful list.
			this.SkillList = oRes;
		}

		public void OnUpdateGuildSkillData(GuildSkillAllData data)
		{
			this.SkillData = data;
		}

		/// <summary>
		/// Returns false for ERR_SUCCESS. For any other code it shows that code and returns true.
		/// </summary>
		private static bool ShowFailure(ErrorCode errorcode)
		{
			if (errorcode == ErrorCode.ERR_SUCCESS)
			{
				return false;
			}
			XSingleton<UiUtility>.singleton.ShowErrorCode(errorcode);
			return true;
		}
	}
}
