using System.Collections.Generic;
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient.UI
{
	/// <summary>
	/// A battle rank board: one row for each role, in the order given, filled by the member rows
	/// of the battle's kind.
	/// </summary>
	internal class GVGBattleRankFrameBase : DlgHandlerBase
	{
		protected XUIPool m_MemberPool = new XUIPool(null);

		protected override void Init()
		{
			base.Init();
			Transform tpl = base.transform.Find("Members/Tpl");
			this.m_MemberPool.SetupPool(tpl.parent.gameObject, tpl.gameObject, 8u, false);
		}

		public void SetupRanks(List<GmfRole> roles, GVGBattleMemberBase member)
		{
			this.m_MemberPool.ReturnAll(false);
			for (int i = 0; i < roles.Count; i++)
			{
				GameObject row = this.m_MemberPool.FetchGameObject(false);
				member.Setup(row.transform, roles[i], i);
			}
		}
	}
}
