/*
 * Sends one PK request whose kind is oArg.type and applies a successful reply to the qualifying
 * document. OnReply first shows a generic failure tip when no reply was decoded. It then hands an
 * invalid-request code to UiUtility together with this handler's type name, and shows any other
 * non-success code as a tip. Only a successful reply reaches the switch, which branches on the
 * request type that was sent.
 */
using System.Reflection;
using TALNEVEX;
using System.IO;
using UnityEngine;
using XUtliPoolLib;
using ProtoBuf;
using XMainClient.UI;

namespace XMainClient
{
	internal class RpcC2M_PkReqC2M : Rpc
	{
		public TALNEVEX.PkReqArg oArg = new TALNEVEX.PkReqArg();

		/// <summary>
		/// Has no default instance, unlike oArg, so it stays null until a reply is decoded; OnReply
		/// checks for that first.
		/// </summary>
		public TALNEVEX.PkReqRes oRes;
		public RpcC2M_PkReqC2M()
		{
		}
		public override uint GetRpcType()
		{
			return 41221u;
		}
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.PkReqArg>(stream, this.oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.PkReqRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_PkReqC2M.OnReply(this.oArg, this.oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_PkReqC2M.OnTimeout(this.oArg);
		}
	}
	internal class Process_RpcC2M_PkReqC2M
	{
		public static void OnReply(TALNEVEX.PkReqArg oArg, TALNEVEX.PkReqRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
			{
				// The full name of the type that declares this method identifies the handler to
				// OnGetInvalidRequest.
				string strModulename = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strModulename);
				return;
			}
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
				return;
			}
			PkReqType type = oArg.type;
			switch (type)
			{
			case PkReqType.PKREQ_ADDPK:
			{
				XQualifyingDocument specificDocument = XDocuments.GetSpecificDocument<XQualifyingDocument>(XQualifyingDocument.uuID);
				// Joining stores the server's oRes.time with the flag set; removal below resets it
				// to 0 with the flag cleared.
				specificDocument.SetMatchTime(oRes.time, true);
				break;
			}
			case PkReqType.PKREQ_REMOVEPK:
			{
				XQualifyingDocument qualifyingDocument = XDocuments.GetSpecificDocument<XQualifyingDocument>(XQualifyingDocument.uuID);
				qualifyingDocument.SetMatchTime(0u, false);
				break;
			}
			default:
				// The default branch covers two more types. ALLINFO fills both the qualifying info
				// and the challenge records from the same allinfo. FETCHPOINTREWARD refreshes the
				// reward at the index that was sent. Any other type does nothing.
				if (type != PkReqType.PKREQ_ALLINFO)
				{
					if (type == PkReqType.PKREQ_FETCHPOINTREWARD)
					{
						XQualifyingDocument qualifyingDocument = XDocuments.GetSpecificDocument<XQualifyingDocument>(XQualifyingDocument.uuID);
						qualifyingDocument.RefreshPointReward(oArg.index);
					}
				}
				else
				{
					XQualifyingDocument qualifyingDocument = XDocuments.GetSpecificDocument<XQualifyingDocument>(XQualifyingDocument.uuID);
					qualifyingDocument.SetQualifyingInfo(oRes.allinfo);
					qualifyingDocument.SetChallengeRecordInfo(oRes.allinfo);
				}
				break;
			}
		}
		public static void OnTimeout(TALNEVEX.PkReqArg oArg)
		{
		}
	}
}
