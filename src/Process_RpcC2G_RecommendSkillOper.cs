/*
 * Passes the request and reply of a recommended-skill operation straight to the skills document,
 * whatever state the reply is in.
 */
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	class Process_RpcC2G_RecommendSkillOper
	{
		public static void OnReply(RecommendSkillOperArg oArg, RecommendSkillOperRes oRes)
		{
			XSkillsRecommendedDocument.Doc.OnGetRecommendSkillsOp(oArg, oRes);
		}

		public static void OnTimeout(RecommendSkillOperArg oArg)
		{
		}
	}
}
