/*
 * Handles the pushed duel role-info notification by handing its role list to the duel PVP
 * document, ignoring pushes that carry no roles.
 */
using UnityEngine;
using XUtliPoolLib;
using XMainClient;
using XMainClient.UI;
using TALNEVEX;

namespace XMainClient
{
    //获取PVP角色数据
	class Process_PtcG2C_DuelEnterRoleInfoNtf
	{
		public static void Process(PtcG2C_DuelEnterRoleInfoNtf roPtc)
		{
            XDuelPVPDocument doc = XDocuments.GetSpecificDocument<XDuelPVPDocument>(XDuelPVPDocument.uuID);
            // With an empty role list SetPkRoleInfo is not called, so the role info the document
            // already holds stays in place.
            if (roPtc.Data.roles.Count > 0)
            {
                doc.SetPkRoleInfo(roPtc.Data.roles);
            }
		}
	}
}
