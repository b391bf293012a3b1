/*
 * Requests the guild fishing buff state and sends the reply to the fishing document or the fishing
 * dialog. Serialize writes oArg, DeSerialize fills oRes, and Process runs base.Process before
 * passing both to Process_RpcC2M_GetGuildFishBuff.OnReply. The handler takes one of three paths:
 * an error, a real buff, or no buff.
 */
using System;
using System.IO;

using XUtliPoolLib;
using ProtoBuf;
using UnityEngine;
using System.Diagnostics;

namespace XMainClient
{
	class RpcC2M_GetGuildFishBuff : Rpc
	{
		public RpcC2M_GetGuildFishBuff()
		{
		}

		public TALNEVEX.GuildFishBuffArg oArg = new TALNEVEX.GuildFishBuffArg();

		public TALNEVEX.GuildFishRes oRes = null;

		public override uint GetRpcType()
		{
			return 1018u;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GuildFishBuffArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.GuildFishRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetGuildFishBuff.OnReply(oArg, oRes);
		}


		public override void OnTimeout(System.Object args)
		{
			Process_RpcC2M_GetGuildFishBuff.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_GetGuildFishBuff
	{
		public static void OnReply(TALNEVEX.GuildFishBuffArg oArg, TALNEVEX.GuildFishRes oRes)
		{
			// Any error code is shown as a tip, and a visible fishing dialog still runs
			// ProcessBuff before the method returns.
			if (oRes.result != TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				XSingleton<XMainClient.UI.UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");

				if (XMainClient.UI.UICommon.DlgBase<XMainClient.UI.GuildFishingDlg, XMainClient.UI.GuildFishingBehaviour>.singleton.IsVisible())
				{
					XMainClient.UI.UICommon.DlgBase<XMainClient.UI.GuildFishingDlg, XMainClient.UI.GuildFishingBehaviour>.singleton.ProcessBuff();
				}
				return;
			}

			// For any buff other than GuildBuffNone, SelfGuildFishInfo is cleared before
			// RereshBuffState applies the new buff. The dialog is not touched on this path.
			if (oRes.buff.bufftype != TALNEVEX.GuildFishBuffType.GuildBuffNone)
			{
				XGuildFishingDocument doc = XDocuments.GetSpecificDocument<XGuildFishingDocument>(XGuildFishingDocument.uuID);
				doc.SelfGuildFishInfo = null;
				doc.RereshBuffState(oRes.buff);
				return;
			}
			// With no buff, only a visible fishing dialog is told to run ProcessBuff.
			if (XMainClient.UI.UICommon.DlgBase<XMainClient.UI.GuildFishingDlg, XMainClient.UI.GuildFishingBehaviour>.singleton.IsVisible())
			{
				XMainClient.UI.UICommon.DlgBase<XMainClient.UI.GuildFishingDlg, XMainClient.UI.GuildFishingBehaviour>.singleton.ProcessBuff();
			}
			
		}

		public static void OnTimeout(TALNEVEX.GuildFishBuffArg oArg)
		{

		}
	}
}
