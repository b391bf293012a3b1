/*
 * Sends the guild fishing request and acts on the reply. Serialize writes oArg with protobuf,
 * DeSerialize decodes the reply into oRes, and Process runs base.Process before passing both to
 * Process_RpcC2M_RequestGuildFish.OnReply. The reply handler shows a tip when the fishing limit is
 * reached. On success it starts the fishing dialog only if the fishing document still reports
 * IsFishing.
 */
using System;
using System.IO;

using XUtliPoolLib;
using ProtoBuf;
using UnityEngine;
using TALNEVEX;
using System.Diagnostics;

namespace XMainClient
{
	/// <summary>
	/// 钓鱼请求
	/// </summary>
	class RpcC2M_RequestGuildFish : Rpc
	{
		/// <summary>
		/// Written to the stream by Serialize, and also handed to the reply and timeout handlers.
		/// </summary>
		public TALNEVEX.ReqGuildFishArg oArg = new TALNEVEX.ReqGuildFishArg();

		/// <summary>
		/// Stays null until DeSerialize decodes a reply, which is why OnReply checks for null
		/// first.
		/// </summary>
		public TALNEVEX.ReqGuildFishRes oRes = null;


		public RpcC2M_RequestGuildFish()
		{
		}

		public override uint GetRpcType()
		{
			return 11573u;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.ReqGuildFishArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.ReqGuildFishRes>(stream);
		}

		public override void Process()
		{
			base.Process ();
			Process_RpcC2M_RequestGuildFish.OnReply (oArg, oRes);
		}
			
		public override void OnTimeout(System.Object args)
		{
			Process_RpcC2M_RequestGuildFish.OnTimeout(oArg);
		}
	}

	internal class Process_RpcC2M_RequestGuildFish
	{
		public static void OnReply(TALNEVEX.ReqGuildFishArg oArg, TALNEVEX.ReqGuildFishRes oRes)
		{
			if (null == oRes)
			{
				return;
			}
			// Result codes other than the limit error and success fall through and do nothing.
			if (oRes.result == TALNEVEX.ErrorCode.ERR_GUILDFISHLIMIT)
			{
				XSingleton<XMainClient.UI.UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_GUILDFISHLIMIT, "fece00");
				return;
			}
			if (oRes.result == ErrorCode.ERR_SUCCESS)
			{
				// Success alone does not start fishing: the dialog begins only if the document
				// still marks the player as fishing when the reply arrives.
				if (XDocuments.GetSpecificDocument<XGuildFishingDocument>(XGuildFishingDocument.uuID).IsFishing)
				{
					XMainClient.UI.UICommon.DlgBase<XMainClient.UI.GuildFishingDlg, XMainClient.UI.GuildFishingBehaviour>.singleton.BeginFishing();
					XSingleton<XDebug>.singleton.AddLog("请求钓鱼成功，准备开始钓鱼流程");
				}

				return;
			}
		}

		public static void OnTimeout(TALNEVEX.ReqGuildFishArg oArg)
		{ 

		}
	}
}
