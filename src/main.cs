/*
 * Wraps client–server messages in protobuf: Protocol classes carry one Data payload, and Rpc
 * classes carry a request oArg and a reply oRes. Serialize and DeSerialize write and read these
 * payloads on a MemoryStream. Process then passes the decoded message to a static handler in a
 * matching Process_ class. Most handlers check the reply's error code and then hand the result to
 * a game document or a UI singleton. The dragon helper notification is handled in two steps:
 * Process only records flags, and a later OnTimeShowTip call opens a modal dialog with a countdown
 * that runs on one-second timers.
 */
namespace XMainClient
{
	/// <summary>
	/// Both handlers here are empty, so neither a reply nor a timeout of this call has any effect
	/// at this point.
	/// </summary>
	internal class Process_RpcC2M_CheckRoleBeforePay
	{
		public static void OnReply(TALNEVEX.CheckRoleBeforePayArg oArg, TALNEVEX.CheckRoleBeforePayRes oRes)
		{
		}
		public static void OnTimeout(TALNEVEX.CheckRoleBeforePayArg oArg)
		{
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Outgoing-only message: it is filled and serialized for sending, and dispatching a received
	/// instance through Process throws.
	/// </summary>
	internal class PtcC2G_ShareReport : Protocol
	{
		/// <summary>
		/// The payload exists from construction, so a sender only sets its fields before the
		/// message is sent.
		/// </summary>
		public TALNEVEX.ShareReportData Data = new TALNEVEX.ShareReportData();
		/// <summary>
		/// The constants returned by the GetProtoType and GetRpcType overrides in this document all
		/// differ from one another.
		/// </summary>
		public override uint GetProtoType()
		{
			return 31884u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.ShareReportData>(stream, this.Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			// Deserializing replaces Data with a newly built object rather than merging into the
			// old one.
			this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.ShareReportData>(stream);
		}
		public override void Process()
		{
			// Any attempt to process this message ends in an exception, so it must never be
			// registered as an incoming handler.
			throw new System.Exception("Send only protocol can not call process");
		}
	}
}
namespace XMainClient
{
	internal class RpcC2G_ArtifactDeityStoveOp : Rpc
	{
		/// <summary>
		/// oRes stays null until DeSerialize runs. oArg is created up front so the caller can fill
		/// it before sending.
		/// </summary>
		public TALNEVEX.ArtifactDeityStoveOpRes oRes;
		public TALNEVEX.ArtifactDeityStoveOpArg oArg = new TALNEVEX.ArtifactDeityStoveOpArg();
		public override uint GetRpcType()
		{
			return 35155u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.ArtifactDeityStoveOpArg>(stream, this.oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.ArtifactDeityStoveOpRes>(stream);
		}
		public override void Process()
		{
			// The base Rpc processing runs first, and only then is the reply handed to the static
			// handler with both the sent request and the decoded reply.
			base.Process();
			Process_RpcC2G_ArtifactDeityStoveOp.OnReply(this.oArg, this.oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_ArtifactDeityStoveOp.OnTimeout(this.oArg);
		}
	}
}
namespace XMainClient
{
	internal class Process_RpcC2G_ArtifactDeityStoveOp
	{
		public static void OnReply(TALNEVEX.ArtifactDeityStoveOpArg oArg, TALNEVEX.ArtifactDeityStoveOpRes oRes)
		{
			// Only ERR_INVALID_REQUEST is intercepted here. Every other error code, success
			// included, is passed on to the chosen document, which must check it itself.
			if (oRes.errorcode == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
			{
				// The reflected name is the full class name of this handler, for example
				// "XMainClient.Process_RpcC2G_ArtifactDeityStoveOp", so the UI can report which
				// call was rejected.
				string fullName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XUtliPoolLib.XSingleton<XMainClient.UI.UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			// Routing uses the operation type from the request that was sent, not anything in the
			// reply, so each reply reaches the document that issued that kind of request.
			switch (oArg.type)
			{
				case TALNEVEX.ArtifactDeityStoveOpType.ArtifactDeityStove_Recast:
					ArtifactRecastDocument.Doc.OnReqRecastBack(oRes);
					return;
				case TALNEVEX.ArtifactDeityStoveOpType.ArtifactDeityStove_Fuse:
					ArtifactFuseDocument.Doc.OnReqFuseBack(oRes);
					return;
				case TALNEVEX.ArtifactDeityStoveOpType.ArtifactDeityStove_Inscription:
					ArtifactInscriptionDocument.Doc.OnReqInscriptionBack(oRes);
					return;
				case TALNEVEX.ArtifactDeityStoveOpType.ArtifactDeityStove_Refine:
				case TALNEVEX.ArtifactDeityStoveOpType.ArtifactDeityStove_RefineRetain:
				case TALNEVEX.ArtifactDeityStoveOpType.ArtifactDeityStove_RefineReplace:
					// The three refine variants share one document handler, which is given
					// oArg.type so it can tell them apart.
					ArtifactRefinedDocument.Doc.OnReqRefinedBack(oArg.type, oRes);
					return;
				// A reply for any type not listed is dropped without notice.
				default:
					return;
			}
		}
		/// <summary>
		/// A timeout of this call triggers nothing.
		/// </summary>
		public static void OnTimeout(TALNEVEX.ArtifactDeityStoveOpArg oArg)
		{
		}
	}
}
namespace XMainClient
{
	internal class RpcC2M_StartWeddingCar : Rpc
	{
		/// <summary>
		/// oRes stays null until DeSerialize runs, and the reply handler checks for that case.
		/// </summary>
		public TALNEVEX.StartWeddingCarRes oRes;
		public TALNEVEX.StartWeddingCarArg oArg = new TALNEVEX.StartWeddingCarArg();
		public override uint GetRpcType()
		{
			return 26388u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.StartWeddingCarArg>(stream, this.oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.StartWeddingCarRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			// The sent request and the decoded reply are both handed on. The request is not used
			// by the handler.
			Process_RpcC2M_StartWeddingCar.OnReply(this.oArg, this.oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_StartWeddingCar.OnTimeout(this.oArg);
		}
	}
}
namespace XMainClient
{
	internal class Process_RpcC2M_StartWeddingCar
	{
		public static void OnReply(TALNEVEX.StartWeddingCarArg oArg, TALNEVEX.StartWeddingCarRes oRes)
		{
			// A missing reply is shown as the generic ERR_FAILED tip before any field is read.
			if (oRes == null)
			{
				XUtliPoolLib.XSingleton<XMainClient.UI.UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			// The check order is null reply, then invalid request, then any other failure. Success
			// falls through and shows nothing.
			if (oRes.result == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XUtliPoolLib.XSingleton<XMainClient.UI.UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			if (oRes.result != TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				// The tip shows the server's own error code. Unlike the invalid-request branch, it
				// does not name this handler.
				XUtliPoolLib.XSingleton<XMainClient.UI.UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
			}
		}
		public static void OnTimeout(TALNEVEX.StartWeddingCarArg oArg)
		{
		}
	}
}
namespace XMainClient
{
	internal class Player_academic_buff_fuhuo
	{
		/// <summary>
		/// The skill argument is not examined, and the result is always true.
		/// </summary>
		public static bool ReviveAlly(XSkill skill)
		{
			return true;
		}
		/// <summary>
		/// Returns true as soon as one ally is a dead role other than the local player. For
		/// example, allies {local player dead, live role, dead non-role} give false, because the
		/// only dead entries are excluded by the two checks. An empty ally list also gives false.
		/// </summary>
		public static bool ExternalCanCast()
		{
			System.Collections.Generic.List<XEntity> ally = XUtliPoolLib.XSingleton<XEntityMgr>.singleton.GetAlly(XUtliPoolLib.XSingleton<XEntityMgr>.singleton.Player);
			for (int i = 0; i < ally.Count; i++)
			{
				// IsRole drops non-role allies, and !IsPlayer drops the local player if GetAlly
				// includes it.
				if (ally[i].IsRole && !ally[i].IsPlayer)
				{
					if (ally[i].IsDead)
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}
namespace XMainClient
{
	internal class PtcG2C_ThemeActivityChangeNtf : Protocol
	{
		public TALNEVEX.ThemeActivityChangeData Data = new TALNEVEX.ThemeActivityChangeData();
		public override uint GetProtoType()
		{
			return 25642u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.ThemeActivityChangeData>(stream, this.Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.ThemeActivityChangeData>(stream);
		}
		/// <summary>
		/// Incoming notification: the whole protocol object goes to the static handler, which reads
		/// Data from it.
		/// </summary>
		public override void Process()
		{
			Process_PtcG2C_ThemeActivityChangeNtf.Process(this);
		}
	}
}
namespace XMainClient
{
	internal class Process_PtcG2C_ThemeActivityChangeNtf
	{
		public static void Process(PtcG2C_ThemeActivityChangeNtf roPtc)
		{
			// The theme activity document receives the full message and decides what changed from
			// its payload.
			XThemeActivityDocument.Doc.SetActivityChange(roPtc);
		}
	}
}
namespace XMainClient
{
	internal class RpcC2G_ThemeActivityHint : Rpc
	{
		public TALNEVEX.ThemeActivityHintRes oRes;
		public TALNEVEX.ThemeActivityHintArg oArg = new TALNEVEX.ThemeActivityHintArg();
		public override uint GetRpcType()
		{
			return 39987u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.ThemeActivityHintArg>(stream, this.oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.ThemeActivityHintRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			// The request and the decoded reply are handed to the static handler after base
			// processing.
			Process_RpcC2G_ThemeActivityHint.OnReply(this.oArg, this.oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_ThemeActivityHint.OnTimeout(this.oArg);
		}
	}
}
namespace XMainClient
{
	internal class Process_RpcC2G_ThemeActivityHint
	{
		public static void OnReply(TALNEVEX.ThemeActivityHintArg oArg, TALNEVEX.ThemeActivityHintRes oRes)
		{
			// There is no null check on oRes here, so the handler reads result directly from
			// whatever DeSerialize produced.
			if (oRes.result == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XUtliPoolLib.XSingleton<XMainClient.UI.UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			// A failure shows the server's error code as a tip. Success leaves everything as it is
			// and does nothing more.
			if (oRes.result != TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				XUtliPoolLib.XSingleton<XMainClient.UI.UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
				return;
			}
		}
		public static void OnTimeout(TALNEVEX.ThemeActivityHintArg oArg)
		{
		}
	}
}
namespace XMainClient
{
	internal class PtcG2C_WeddingCarNtf : Protocol
	{
		public TALNEVEX.WeddingCarNotify Data = new TALNEVEX.WeddingCarNotify();
		public override uint GetProtoType()
		{
			return 48301u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.WeddingCarNotify>(stream, this.Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.WeddingCarNotify>(stream);
		}
		public override void Process()
		{
			// Forwards the decoded notification unchanged to its handler.
			Process_PtcG2C_WeddingCarNtf.Process(this);
		}
	}
}
namespace XMainClient
{
	internal class Process_PtcG2C_WeddingCarNtf
	{
		public static void Process(PtcG2C_WeddingCarNtf roPtc)
		{
			// The wedding document reads the car notification's payload itself.
			XWeddingDocument.Doc.OnGetWeddingCarNtf(roPtc);
		}
	}
}
namespace XMainClient
{
	internal class RpcC2G_BackFlowBuyOp : Rpc
	{
		public TALNEVEX.BackFlowBuyOpRes oRes;
		public TALNEVEX.BackFlowBuyOpArg oArg = new TALNEVEX.BackFlowBuyOpArg();
		public override uint GetRpcType()
		{
			return 16261u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.BackFlowBuyOpArg>(stream, this.oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.BackFlowBuyOpRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			// The reply handler gets both objects, but its body is empty.
			Process_RpcC2G_BackFlowBuyOp.OnReply(this.oArg, this.oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_BackFlowBuyOp.OnTimeout(this.oArg);
		}
	}
}
namespace XMainClient
{
	internal class Process_RpcC2G_BackFlowBuyOp
	{
		/// <summary>
		/// Neither the reply nor a timeout of this purchase call is acted on here.
		/// </summary>
		public static void OnReply(TALNEVEX.BackFlowBuyOpArg oArg, TALNEVEX.BackFlowBuyOpRes oRes)
		{
		}
		public static void OnTimeout(TALNEVEX.BackFlowBuyOpArg oArg)
		{
		}
	}
}
namespace XMainClient
{
	internal class PtcG2C_BackFlowOpenNtf : Protocol
	{
		public TALNEVEX.BackFlowOpenNtf Data = new TALNEVEX.BackFlowOpenNtf();
		public override uint GetProtoType()
		{
			return 27749u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.BackFlowOpenNtf>(stream, this.Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.BackFlowOpenNtf>(stream);
		}
		public override void Process()
		{
			// Passes the message to its handler, which does not read the payload.
			Process_PtcG2C_BackFlowOpenNtf.Process(this);
		}
	}
}
namespace XMainClient
{
	internal class Process_PtcG2C_BackFlowOpenNtf
	{
		public static void Process(PtcG2C_BackFlowOpenNtf roPtc)
		{
			// Only the arrival of the notification matters. Data is never read, and the back-flow
			// dialog is opened whatever it contains.
			XBackFlowDocument.Doc.ShowBackFlowDlg();
		}
	}
}
namespace XMainClient
{
	internal class PtcM2C_StartBattleFailedM2CNtf : Protocol
	{
		public TALNEVEX.StartBattleFailedRes Data = new TALNEVEX.StartBattleFailedRes();
		public override uint GetProtoType()
		{
			return 20444u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.StartBattleFailedRes>(stream, this.Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.StartBattleFailedRes>(stream);
		}
		public override void Process()
		{
			Process_PtcM2C_StartBattleFailedM2CNtf.Process(this);
		}
	}
}
namespace XMainClient
{
	internal class Process_PtcM2C_StartBattleFailedM2CNtf
	{
		public static void Process(PtcM2C_StartBattleFailedM2CNtf roPtc)
		{
			// The failure reason and the user ID carried with it are passed to the team document's
			// error handling, which turns them into user feedback.
			XDocuments.GetSpecificDocument<XTeamDocument>(XTeamDocument.uuID).ProcessTeamOPErrorCode(roPtc.Data.reason, roPtc.Data.proUserID);
		}
	}
}
namespace XMainClient
{
	internal class PtcG2C_TajieHelpNotify : Protocol
	{
		public TALNEVEX.TajieHelpData Data = new TALNEVEX.TajieHelpData();
		public override uint GetProtoType()
		{
			return 36521u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.TajieHelpData>(stream, this.Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.TajieHelpData>(stream);
		}
		public override void Process()
		{
			Process_PtcG2C_TajieHelpNotify.Process(this);
		}
	}
}
namespace XMainClient
{
	internal class Process_PtcG2C_TajieHelpNotify
	{
		public static void Process(PtcG2C_TajieHelpNotify roPtc)
		{
			// The whole message goes to the document, which reads its Data.
			TaJieHelpDocument.Doc.OnGetPtcMes(roPtc);
		}
	}
}
namespace XMainClient
{
	internal class RpcC2M_GetWebParam : Rpc
	{
		public TALNEVEX.WebParamRes oRes;
		public TALNEVEX.WebParamArg oArg = new TALNEVEX.WebParamArg();
		public override uint GetRpcType()
		{
			return 23648u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.WebParamArg>(stream, this.oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.WebParamRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetWebParam.OnReply(this.oArg, this.oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetWebParam.OnTimeout(this.oArg);
		}
	}
}
namespace XMainClient
{
	internal class Process_RpcC2M_GetWebParam
	{
		/// <summary>
		/// Both the reply and a timeout of this call are ignored here.
		/// </summary>
		public static void OnReply(TALNEVEX.WebParamArg oArg, TALNEVEX.WebParamRes oRes)
		{
		}
		public static void OnTimeout(TALNEVEX.WebParamArg oArg)
		{
		}
	}
}
namespace XMainClient
{
	internal class RpcC2G_TransformOp : Rpc
	{
		public TALNEVEX.TransformOpRes oRes;
		public TALNEVEX.TransformOpArg oArg = new TALNEVEX.TransformOpArg();
		public override uint GetRpcType()
		{
			return 7373u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.TransformOpArg>(stream, this.oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.TransformOpRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2G_TransformOp.OnReply(this.oArg, this.oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_TransformOp.OnTimeout(this.oArg);
		}
	}
}
namespace XMainClient
{
	internal class Process_RpcC2G_TransformOp
	{
		public static void OnReply(TALNEVEX.TransformOpArg oArg, TALNEVEX.TransformOpRes oRes)
		{
			// A missing reply shows ERR_FAILED through ShowErrorCode. This handler uses that
			// method, not the system tip the wedding handler uses.
			if (oRes == null)
			{
				XUtliPoolLib.XSingleton<XMainClient.UI.UiUtility>.singleton.ShowErrorCode(TALNEVEX.ErrorCode.ERR_FAILED);
				return;
			}
			if (oRes.errorcode == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XUtliPoolLib.XSingleton<XMainClient.UI.UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			// Both the request and the reply go to the transform document, so it can match the
			// result to the operation that was asked for. Error codes other than invalid request
			// are left for it to handle.
			XDocuments.GetSpecificDocument<XTransformDocument>(XTransformDocument.uuID).OnGetTransformOp(oArg, oRes);
		}
		public static void OnTimeout(TALNEVEX.TransformOpArg oArg)
		{
		}
	}
}
namespace XMainClient
{
	internal class PtcG2C_TransNotify : Protocol
	{
		public TALNEVEX.TransNotify Data = new TALNEVEX.TransNotify();
		public override uint GetProtoType()
		{
			return 15935u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.TransNotify>(stream, this.Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.TransNotify>(stream);
		}
		public override void Process()
		{
			Process_PtcG2C_TransNotify.Process(this);
		}
	}
}
namespace XMainClient
{
	internal class Process_PtcG2C_TransNotify
	{
		/// <summary>
		/// The notification is received and deserialized, but this handler does nothing with it.
		/// </summary>
		public static void Process(PtcG2C_TransNotify roPtc)
		{
		}
	}
}
namespace XMainClient
{
	internal class RpcC2M_GetAllNotfyInfo : Rpc
	{
		public TALNEVEX.GetAllNotfyInfoRes oRes;
		public TALNEVEX.GetAllNotfyInfoArg oArg = new TALNEVEX.GetAllNotfyInfoArg();
		public override uint GetRpcType()
		{
			return 65033u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.GetAllNotfyInfoArg>(stream, this.oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GetAllNotfyInfoRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetAllNotfyInfo.OnReply(this.oArg, this.oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetAllNotfyInfo.OnTimeout(this.oArg);
		}
	}
}
namespace XMainClient
{
	internal class Process_RpcC2M_GetAllNotfyInfo
	{
		public static void OnReply(TALNEVEX.GetAllNotfyInfoArg oArg, TALNEVEX.GetAllNotfyInfoRes oRes)
		{
			// The reply is passed on as received, with no checks in this handler, and the event
			// hint document reads whatever the server returned.
			XDocuments.GetSpecificDocument<XEventHintDocument>(XEventHintDocument.uuID).OnGetInfo(oRes);
		}
		public static void OnTimeout(TALNEVEX.GetAllNotfyInfoArg oArg)
		{
		}
	}
}
namespace XMainClient
{
	internal class RpcC2G_GetSpActivityInfo : Rpc
	{
		public TALNEVEX.GetSpActivityInfoRes oRes;
		public TALNEVEX.GetSpActivityInfoArg oArg = new TALNEVEX.GetSpActivityInfoArg();
		public override uint GetRpcType()
		{
			return 4764u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.GetSpActivityInfoArg>(stream, this.oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GetSpActivityInfoRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2G_GetSpActivityInfo.OnReply(this.oArg, this.oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetSpActivityInfo.OnTimeout(this.oArg);
		}
	}
}
namespace XMainClient
{
	internal class Process_RpcC2G_GetSpActivityInfo
	{
		public static void OnReply(TALNEVEX.GetSpActivityInfoArg oArg, TALNEVEX.GetSpActivityInfoRes oRes)
		{
			// On any error code nothing below runs, so none of the config, task, time, operating
			// or texture tables is touched.
			if (oRes.errorcode != TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				return;
			}
			// Global config pairs are loaded first because the texture loop further down reads its
			// keys back from XGlobalConfig. Moving this loop later would make those lookups miss
			// the values from this reply.
			for (int i = 0; i < oRes.globalconf.Count; i++)
			{
				TALNEVEX.GlobalInfo globalInfo = oRes.globalconf[i];
				XUtliPoolLib.XSingleton<XGlobalConfig>.singleton.AddKeyAndValue(globalInfo.key, globalInfo.value);
			}
			// The task and time entries go into the temporary activity document one record at a
			// time, in the order the server sent them.
			for (int j = 0; j < oRes.spacttaskconf.Count; j++)
			{
				TALNEVEX.SpactTaskInfo taskInfo = oRes.spacttaskconf[j];
				XTempActivityDocument.Doc.AddTaskTable(taskInfo);
			}
			for (int k = 0; k < oRes.spacttimeconf.Count; k++)
			{
				TALNEVEX.SpactTimeInfo timeInfo = oRes.spacttimeconf[k];
				XTempActivityDocument.Doc.AddTimeTable(timeInfo);
			}
			// Operating activity entries are added before the textures that are later registered
			// on the same document.
			for (int l = 0; l < oRes.operaactconf.Count; l++)
			{
				TALNEVEX.OperaActInfo operaInfo = oRes.operaactconf[l];
				XOperatingActivityDocument.Doc.AddOperatingTable(operaInfo);
			}
			// Each system id below is appended to this prefix to form a config key, for example
			// "H5SpactTexPath_1028".
			string key = "H5SpactTexPath_";
			System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
			// This loop adds 1026 and 1028 through 1034, which is 8 ids. With 633, 1190 and the
			// five ids 1195 to 1199 added next, the list holds 15 ids in total.
			for (int m = 1026; m <= 1034; m++)
			{
				if (m != 1027)
				{
					list.Add(m);
				}
			}
			list.Add(633);
			list.Add(1190);
			for (int n = 1195; n <= 1199; n++)
			{
				if (n != 1027)
				{
					list.Add(n);
				}
			}
			foreach (int current in list)
			{
				string key2 = key + current.ToString();
				string value = XUtliPoolLib.XSingleton<XGlobalConfig>.singleton.GetValue(key2);
				// Ids whose key is absent or has an empty value are skipped, so only configured
				// textures are registered.
				if (value != null && !(value == ""))
				{
					// Every "#{lang}#" marker in the path is replaced with the current language
					// setting's ToString text before registration.
					value = value.Replace("#{lang}#", XUtliPoolLib.XSingleton<XUtliPoolLib.XLanguageSettingHelper>.singleton.CurrentLanguage.ToString());
					// The texture path is registered under the id it came from, cast to uint.
					XOperatingActivityDocument.Doc.AddTextureBysysid(value, (uint)current);
				}
			}
			// The recycle document is only refreshed if it can be found, so a missing document is
			// skipped without error.
			XMainClient.UI.RecycleDailyCommonDocument specificDocument = XDocuments.GetSpecificDocument<XMainClient.UI.RecycleDailyCommonDocument>(XMainClient.UI.RecycleDailyCommonDocument.uuID);
			if (specificDocument != null)
			{
				specificDocument.ReadTableInfo();
			}
			// The invite code event sorts its tasks again from the table just filled.
			XDocuments.GetSpecificDocument<XInviteCodeEventDocument>(XInviteCodeEventDocument.uuID).LoadTask();
		}
		public static void OnTimeout(TALNEVEX.GetSpActivityInfoArg oArg)
		{
		}
	}
}
namespace XMainClient
{
	internal class PtcG2C_DragonChangeHelperNtf : Protocol
	{
		public TALNEVEX.DragonChangeHelper Data = new TALNEVEX.DragonChangeHelper();
		public override uint GetProtoType()
		{
			return 26728u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.DragonChangeHelper>(stream, this.Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.DragonChangeHelper>(stream);
		}
		public override void Process()
		{
			Process_PtcG2C_DragonChangeHelperNtf.Process(this);
		}
	}
}
namespace XMainClient
{
	internal class Process_PtcG2C_DragonChangeHelperNtf
	{
		/// <summary>
		/// Holds the handle of the countdown timer scheduled most recently. Each tick overwrites
		/// it, so KillTimer always targets the pending one.
		/// </summary>
		public static uint token;
		/// <summary>
		/// Seconds left in the dialog's countdown. It starts at 15 and reaches 0 on the last
		/// visible tick.
		/// </summary>
		public static int curTick;
		/// <summary>
		/// True only when the last notification's haveTicket field equaled ERR_SUCCESS. It decides
		/// what the confirm button does.
		/// </summary>
		public static bool hasTicker = false;
		/// <summary>
		/// Set by each notification and cleared when the dialog opens, so one notification leads to
		/// at most one dialog.
		/// </summary>
		public static bool needShowChangeHelper = false;
		/// <summary>
		/// Receiving the notification opens nothing. It only records that a prompt is due and
		/// whether a ticket is held. The dialog appears when OnTimeShowTip is called later.
		/// </summary>
		public static void Process(PtcG2C_DragonChangeHelperNtf roPtc)
		{
			Process_PtcG2C_DragonChangeHelperNtf.needShowChangeHelper = true;
			Process_PtcG2C_DragonChangeHelperNtf.hasTicker = (roPtc.Data.haveTicket == TALNEVEX.ErrorCode.ERR_SUCCESS);
		}
		/// <summary>
		/// Does nothing unless a notification has arrived since the last prompt. Otherwise it opens
		/// the two-button modal with the localized labels and starts the countdown.
		/// </summary>
		public static void OnTimeShowTip()
		{
			if (!Process_PtcG2C_DragonChangeHelperNtf.needShowChangeHelper)
			{
				return;
			}
			// The flag is cleared before the dialog is built, so a second call shows nothing until
			// another notification arrives.
			Process_PtcG2C_DragonChangeHelperNtf.needShowChangeHelper = false;
			// The modal dialog is a shared singleton. If another prompt holds it, that prompt is
			// closed and this one is shown in its place.
			if (XMainClient.UI.UICommon.DlgBase<XMainClient.UI.ModalDlg, XMainClient.UI.ModalDlgBehaviour>.singleton.IsVisible())
			{
				XMainClient.UI.UICommon.DlgBase<XMainClient.UI.ModalDlg, XMainClient.UI.ModalDlgBehaviour>.singleton.SetVisible(false, true);
			}
			XMainClient.UI.UICommon.DlgBase<XMainClient.UI.ModalDlg, XMainClient.UI.ModalDlgBehaviour>.singleton.SetVisible(true, true);
			XMainClient.UI.UICommon.DlgBase<XMainClient.UI.ModalDlg, XMainClient.UI.ModalDlgBehaviour>.singleton.SetSingleButtonMode(false);
			string title = XStringDefineProxy.GetString("DRAGON_CHANGE_HELPER_TICKER_TIP");
			string okMessage = XStringDefineProxy.GetString("DRAGON_CHANGE_HELPER_TICKER_OK");
			string cancelMessage = XStringDefineProxy.GetString("DRAGON_CHANGE_HELPER_TICKER_CANCEL");
			XMainClient.UI.UICommon.DlgBase<XMainClient.UI.ModalDlg, XMainClient.UI.ModalDlgBehaviour>.singleton.SetLabelsWithSymbols(title, okMessage, cancelMessage);
			// OnCommon is registered first and OnCancel second, in the same order as the ok and
			// cancel labels passed above.
			XMainClient.UI.UICommon.DlgBase<XMainClient.UI.ModalDlg, XMainClient.UI.ModalDlgBehaviour>.singleton.SetModalCallback(new UILib.ButtonClickEventHandler(Process_PtcG2C_DragonChangeHelperNtf.OnCommon), new UILib.ButtonClickEventHandler(Process_PtcG2C_DragonChangeHelperNtf.OnCancel));
			Process_PtcG2C_DragonChangeHelperNtf.curTick = 15;
			// The first tick fires after one second. Each tick then schedules the next one itself
			// rather than using a repeating timer.
			Process_PtcG2C_DragonChangeHelperNtf.token = XUtliPoolLib.XSingleton<XUtliPoolLib.XTimerMgr>.singleton.SetTimer(1f, new XUtliPoolLib.XTimerMgr.ElapsedEventHandler(Process_PtcG2C_DragonChangeHelperNtf.OnUpdateTime), null);
		}
		/// <summary>
		/// Each tick redraws the title with the remaining seconds. With curTick at 15, the ticks
		/// show 15s, 14s and so on down to 0s over about 16 seconds, and the 0s tick then runs
		/// OnCancel.
		/// </summary>
		private static void OnUpdateTime(object param)
		{
			// If the dialog has been hidden, the tick returns without scheduling another, which
			// quietly ends the countdown.
			if (!XMainClient.UI.UICommon.DlgBase<XMainClient.UI.ModalDlg, XMainClient.UI.ModalDlgBehaviour>.singleton.IsVisible())
			{
				return;
			}
			string title = XStringDefineProxy.GetString("DRAGON_CHANGE_HELPER_TICKER_TIP");
			string okMessage = XStringDefineProxy.GetString("DRAGON_CHANGE_HELPER_TICKER_OK");
			string cancelMessage = XStringDefineProxy.GetString("DRAGON_CHANGE_HELPER_TICKER_CANCEL");
			// The base title is fetched again on every tick, so the suffix never piles up. The
			// result looks like "title(12s)".
			title = title + "(" + Process_PtcG2C_DragonChangeHelperNtf.curTick + "s)";
			XMainClient.UI.UICommon.DlgBase<XMainClient.UI.ModalDlg, XMainClient.UI.ModalDlgBehaviour>.singleton.SetLabelsWithSymbols(title, okMessage, cancelMessage);
			if (Process_PtcG2C_DragonChangeHelperNtf.curTick > 0)
			{
				Process_PtcG2C_DragonChangeHelperNtf.curTick--;
				Process_PtcG2C_DragonChangeHelperNtf.token = XUtliPoolLib.XSingleton<XUtliPoolLib.XTimerMgr>.singleton.SetTimer(1f, new XUtliPoolLib.XTimerMgr.ElapsedEventHandler(Process_PtcG2C_DragonChangeHelperNtf.OnUpdateTime), null);
				return;
			}
			// When the countdown runs out, the cancel path is taken automatically, with a null
			// button.
			Process_PtcG2C_DragonChangeHelperNtf.OnCancel(null);
		}
		/// <summary>
		/// Used both by the cancel button and by countdown expiry. It sends an enter-scene request
		/// with sceneID 1, asks the team document to leave the team, closes the dialog and stops
		/// the countdown.
		/// </summary>
		private static bool OnCancel(UILib.IXUIButton button)
		{
			new RpcC2M_TeamRequestC2M();
			PtcC2G_EnterSceneReq enterSceneReq = new PtcC2G_EnterSceneReq();
			enterSceneReq.Data.sceneID = 1u;
			XUtliPoolLib.XSingleton<XClientNetwork>.singleton.Send(enterSceneReq);
			XDocuments.GetSpecificDocument<XTeamDocument>(XTeamDocument.uuID).ReqTeamOp(TALNEVEX.TeamOperate.TEAM_LEAVE, 0uL, null, TALNEVEX.TeamMemberType.TMT_NORMAL, null);
			if (XMainClient.UI.UICommon.DlgBase<XMainClient.UI.ModalDlg, XMainClient.UI.ModalDlgBehaviour>.singleton.IsVisible())
			{
				XMainClient.UI.UICommon.DlgBase<XMainClient.UI.ModalDlg, XMainClient.UI.ModalDlgBehaviour>.singleton.SetVisible(false, true);
			}
			// Zeroing the counter and killing the pending timer make sure no later tick redraws
			// the dialog or calls this method again.
			Process_PtcG2C_DragonChangeHelperNtf.curTick = 0;
			XUtliPoolLib.XSingleton<XUtliPoolLib.XTimerMgr>.singleton.KillTimer(Process_PtcG2C_DragonChangeHelperNtf.token);
			return true;
		}
		/// <summary>
		/// The confirm path depends on the ticket flag recorded when the notification arrived.
		/// </summary>
		private static bool OnCommon(UILib.IXUIButton button)
		{
			// Without a ticket the tip is shown and the method returns. The dialog stays open and
			// the countdown keeps running, so the player can still cancel or let it expire.
			if (!Process_PtcG2C_DragonChangeHelperNtf.hasTicker)
			{
				string strContent = XStringDefineProxy.GetString("DRAGON_CHANGE_HELPER_NO_HAS_TICKER");
				XUtliPoolLib.XSingleton<XMainClient.UI.UiUtility>.singleton.ShowSystemTip(strContent, "fece00");
				return true;
			}
			// With a ticket, a team member-type operation with TMT_NORMAL is requested, in place
			// of the leave request sent by the cancel path.
			XDocuments.GetSpecificDocument<XTeamDocument>(XTeamDocument.uuID).ReqTeamOp(TALNEVEX.TeamOperate.TEAM_MEMBER_TYPE, 0uL, null, TALNEVEX.TeamMemberType.TMT_NORMAL, null);
			if (XMainClient.UI.UICommon.DlgBase<XMainClient.UI.ModalDlg, XMainClient.UI.ModalDlgBehaviour>.singleton.IsVisible())
			{
				XMainClient.UI.UICommon.DlgBase<XMainClient.UI.ModalDlg, XMainClient.UI.ModalDlgBehaviour>.singleton.SetVisible(false, true);
			}
			// Only the timer is killed here. curTick keeps its value, and the next OnTimeShowTip
			// resets it to 15.
			XUtliPoolLib.XSingleton<XUtliPoolLib.XTimerMgr>.singleton.KillTimer(Process_PtcG2C_DragonChangeHelperNtf.token);
			return true;
		}
	}
}
namespace XMainClient
{
	internal class RpcC2I_CancelUnregistration : Rpc
	{
		/// <summary>
		/// Filled by DeSerialize when the reply arrives, and null until then.
		/// </summary>
		public TALNEVEX.CancelUnregistrationRes oRes;
		public TALNEVEX.CancelUnregistrationArg oArg = new TALNEVEX.CancelUnregistrationArg();
		public override uint GetRpcType()
		{
			return 1398u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.CancelUnregistrationArg>(stream, this.oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.CancelUnregistrationRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			// The request and the decoded reply go to the static handler after base processing.
			Process_RpcC2I_CancelUnregistration.OnReply(this.oArg, this.oRes);
		}
		public override void OnTimeout(object args)
		{
			// The timeout argument is dropped, and the handler is given the request that was sent.
			Process_RpcC2I_CancelUnregistration.OnTimeout(this.oArg);
		}
	}
}
