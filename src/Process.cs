/*
 * Client-side network message classes for guild activities: guild arena battles, the guild joker
 * card games, guild ladder, guild boss, sky arena, voice Q&A and guild rank. Every Rpc subclass
 * holds a request (oArg) that Serialize writes with protobuf-net and a response (oRes) that
 * DeSerialize replaces. Its Process runs base.Process and then hands both objects to a matching
 * static Process_ class, which forwards the reply to a document fetched with
 * XDocuments.GetSpecificDocument. Protocol subclasses carry a single Data message: the C2M ones
 * are send-only and throw from Process, while incoming ones hand Data to a document. DeSerialize
 * has to run before Process, because the handlers read the freshly decoded oRes or Data.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;
using UILib;
using System.Reflection;
using XUtliPoolLib;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XMainClient;

namespace XMainClient
{
	/// <summary>
	/// Request and reply pair whose decoded reply goes to the guild arena battle document's
	/// OnReadyReq.
	/// </summary>
	internal class RpcC2G_GmfReadyReq : Rpc
	{
		/// <summary>
		/// Created up front so a caller can fill in its fields before the request is serialized.
		/// </summary>
		public TALNEVEX.GmfReadyArg oArg = new TALNEVEX.GmfReadyArg();
		/// <summary>
		/// Starts as an empty instance, so it is non-null even before a reply is decoded;
		/// DeSerialize later swaps in a new object.
		/// </summary>
		public TALNEVEX.GmfReadyRes oRes = new TALNEVEX.GmfReadyRes();

		public override uint GetRpcType()
		{
			// Constant message identifier reported to the Rpc base; every class in this file
			// returns a different value.
			return 12219;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			// protobuf-net writes oArg into the stream at the stream's current position.
			Serializer.Serialize<TALNEVEX.GmfReadyArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			// The field is reassigned rather than filled in place, so any code still holding the
			// previous oRes object will not see the reply.
			oRes = Serializer.Deserialize<TALNEVEX.GmfReadyRes>(stream);
		}

		public override void Process()
		{
			// The base class's reply handling runs before the game-specific handler.
			base.Process ();
			// Both the sent argument and the decoded result go to the handler, so it could relate
			// the reply to what was asked.
			Process_RpcC2G_GmfReadyReq.OnReply(oArg, oRes);
		}

		public override void OnTimeout (object args)
		{
			// On timeout only the original argument is available, because no reply was decoded.
			Process_RpcC2G_GmfReadyReq.OnTimeout(oArg);
		}
	}
/// <summary>
/// Static handlers for GmfReadyReq, kept apart from the message class that does the wire encoding.
/// </summary>
internal class Process_RpcC2G_GmfReadyReq
	{
		public static void OnReply(TALNEVEX.GmfReadyArg oArg, TALNEVEX.GmfReadyRes oRes)
		{ 
			// The whole result object is passed on, and the arena document decides how to read it.
			XDocuments.GetSpecificDocument<XGuildArenaBattleDocument>(XGuildArenaBattleDocument.uuID).OnReadyReq(oRes);
		}

		public static void OnTimeout(TALNEVEX.GmfReadyArg oArg)
		{
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Outgoing-only message for a guild card rank request; it is filled through Data and then
	/// sent.
	/// </summary>
	internal class PtcC2M_GuildCardRankReq : Protocol
	{
		public TALNEVEX.GuildCardRankReq Data = new TALNEVEX.GuildCardRankReq();

		public override uint GetProtoType()
		{
			return 50768;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GuildCardRankReq>(stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.GuildCardRankReq>(stream);
		}

		public override void Process()
		{
			// Send-only messages are never expected to arrive, so reaching Process here is treated
			// as an error and raises an exception.
			throw new Exception("Send only protocol can not call process");
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Incoming rank notification, routed to one of three joker-related documents according to its
	/// type field.
	/// </summary>
	internal class PtcM2C_GuildCardRankNtf : Protocol
	{
		public TALNEVEX.GuildCardRankNtf Data = new TALNEVEX.GuildCardRankNtf();

		public override uint GetProtoType()
		{
			return 63693;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GuildCardRankNtf>(stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.GuildCardRankNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_GuildCardRankNtf.Process(this);
		}
	}
/// <summary>
/// Dispatches the rank notification on Data.type and passes the same name and point data to
/// whichever document is chosen.
/// </summary>
internal class Process_PtcM2C_GuildCardRankNtf
	{
		public static void Process(PtcM2C_GuildCardRankNtf roPtc)
		{
			// Types 0 and 1 both go to the guild joker document. For example, type 1 with a name
			// list and a point list calls ReceiveJockerRank on it.
			if (roPtc.Data.type == 0u || roPtc.Data.type == 1u)
			{
				XDocuments.GetSpecificDocument<XGuildJokerDocument>(XGuildJokerDocument.uuID).ReceiveJockerRank(roPtc.Data.name, roPtc.Data.point);
			}
			else if (roPtc.Data.type == 2u)
			{
				// Type 2 goes to the guild joker match document.
				XDocuments.GetSpecificDocument<XGuildJockerMatchDocument>(XGuildJockerMatchDocument.uuID).ReceiveJokerRank(roPtc.Data.name, roPtc.Data.point);
			}
			else if (roPtc.Data.type == 3u)
			{
				// Type 3 goes to the joker king document. Any other type value falls through every
				// branch and the notification is dropped.
				XDocuments.GetSpecificDocument<XJokerKingDocument>(XJokerKingDocument.uuID).ReceiveJokerRank(roPtc.Data.name, roPtc.Data.point);
			}
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Incoming notice about the guild ladder starting.
	/// </summary>
	internal class PtcM2C_NoticeGuildLadderStart : Protocol
	{
		public TALNEVEX.NoticeGuildLadderStart Data = new TALNEVEX.NoticeGuildLadderStart();

		public override uint GetProtoType()
		{
			return 49782;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.NoticeGuildLadderStart>(stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.NoticeGuildLadderStart>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_NoticeGuildLadderStart.Process(this);
		}
	}
internal class Process_PtcM2C_NoticeGuildLadderStart
	{
		public static void Process(PtcM2C_NoticeGuildLadderStart roPtc)
		{
			// The flag is overwritten with isstart each time, so a later notice with false clears
			// an earlier true.
			XDocuments.GetSpecificDocument<XGuildQualifierDocument>(XGuildQualifierDocument.uuID).bHasAvailableLadderIcon = roPtc.Data.isstart;
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Incoming kick notification for the guild arena battle; its payload type is GmfKickRes.
	/// </summary>
	internal class PtcG2C_GmfKickNty : Protocol
	{
		public TALNEVEX.GmfKickRes Data = new TALNEVEX.GmfKickRes();

		public override uint GetProtoType()
		{
			return 21295;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GmfKickRes>(stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.GmfKickRes>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_GmfKickNty.Process(this);
		}
	}
internal class Process_PtcG2C_GmfKickNty
	{
		public static void Process(PtcG2C_GmfKickNty roPtc)
		{
			// The whole message is passed to OnBekicked, with no checks in this handler.
			XDocuments.GetSpecificDocument<XGuildArenaBattleDocument>(XGuildArenaBattleDocument.uuID).OnBekicked(roPtc.Data);
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Outgoing-only guild card match request.
	/// </summary>
	internal class PtcC2M_GuildCardMatchReq : Protocol
	{
		public TALNEVEX.GuildCardMatchReq Data = new TALNEVEX.GuildCardMatchReq();

		public override uint GetProtoType()
		{
			return 21904;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GuildCardMatchReq>(stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.GuildCardMatchReq>(stream);
		}

		public override void Process()
		{
			throw new Exception("Send only protocol can not call process");
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Incoming match-state notification, shared by the joker king mode and the guild joker match
	/// mode.
	/// </summary>
	internal class PtcM2C_GuildCardMatchNtf : Protocol
	{
		public TALNEVEX.GuildCardMatchNtf Data = new TALNEVEX.GuildCardMatchNtf();

		public override uint GetProtoType()
		{
			return 64513;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GuildCardMatchNtf>(stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.GuildCardMatchNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_GuildCardMatchNtf.Process(this);
		}
	}
/// <summary>
/// Errors are checked before routing, so a failed notification never reaches either document.
/// </summary>
internal class Process_PtcM2C_GuildCardMatchNtf
	{
		public static void Process(PtcM2C_GuildCardMatchNtf roPtc)
		{
			// Any errorcode other than ERR_SUCCESS only shows the error to the player, and
			// match_type is not looked at.
			if (roPtc.Data.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<XMainClient.UI.UiUtility>.singleton.ShowErrorCode(roPtc.Data.errorcode);
			}
			else if (roPtc.Data.match_type == 1u)
			{
				// match_type 1 selects the joker king document.
				XDocuments.GetSpecificDocument<XJokerKingDocument>(XJokerKingDocument.uuID).ReceiveJokerKingMatchInfo(roPtc.Data);
			}
			else
			{
				// Every other match_type, including 0, goes to the guild joker match document.
				XDocuments.GetSpecificDocument<XGuildJockerMatchDocument>(XGuildJockerMatchDocument.uuID).ReceiveGuildJokerMatchInfo(roPtc.Data);
				// After the guild match document is updated, a green debug line records op, state,
				// round, result, timeleft and errorcode as strings. This happens only on the guild
				// branch, not for joker king.
				XSingleton<XDebug>.singleton.AddGreenLog(string.Format("op: {0}, state: {1}, round: {2}, result: {3}, timeleft: {4}, errorcode: {5}", new object[]
				{
					roPtc.Data.op.ToString(),
					roPtc.Data.state.ToString(),
					roPtc.Data.round.ToString(),
					roPtc.Data.result.ToString(),
					roPtc.Data.timeleft.ToString(),
					roPtc.Data.errorcode.ToString()
				}), null, null, null, null, null);
			}
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Request and reply pair whose reply goes to the guild arena battle document's OnInspireReq.
	/// </summary>
	internal class RpcC2G_InspireReq : Rpc
	{
		public TALNEVEX.InspireArg oArg = new TALNEVEX.InspireArg();
		public TALNEVEX.InspireRes oRes = new TALNEVEX.InspireRes();

		public override uint GetRpcType()
		{
			return 54147;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.InspireArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.InspireRes>(stream);
		}

		public override void Process()
		{
			base.Process ();
			Process_RpcC2G_InspireReq.OnReply(oArg, oRes);
		}

		public override void OnTimeout (object args)
		{
			Process_RpcC2G_InspireReq.OnTimeout(oArg);
		}
	}
internal class Process_RpcC2G_InspireReq
	{
		public static void OnReply(TALNEVEX.InspireArg oArg, TALNEVEX.InspireRes oRes)
		{ 
			// The result is forwarded without a null or error check here, so the document has to
			// handle the failure codes.
			XDocuments.GetSpecificDocument<XGuildArenaBattleDocument>(XGuildArenaBattleDocument.uuID).OnInspireReq(oRes);
		}

		public static void OnTimeout(TALNEVEX.InspireArg oArg)
		{
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Request for the guild boss time left; the reply is handled by the guild dragon document.
	/// </summary>
	internal class RpcC2G_ReqGuildBossTimeLeft : Rpc
	{
		public TALNEVEX.getguildbosstimeleftArg oArg = new TALNEVEX.getguildbosstimeleftArg();
		public TALNEVEX.getguildbosstimeleftRes oRes = new TALNEVEX.getguildbosstimeleftRes();

		public override uint GetRpcType()
		{
			return 24494;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.getguildbosstimeleftArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.getguildbosstimeleftRes>(stream);
		}

		public override void Process()
		{
			base.Process ();
			Process_RpcC2G_ReqGuildBossTimeLeft.OnReply(oArg, oRes);
		}

		public override void OnTimeout (object args)
		{
			Process_RpcC2G_ReqGuildBossTimeLeft.OnTimeout(oArg);
		}
	}
internal class Process_RpcC2G_ReqGuildBossTimeLeft
	{
		public static void OnReply(TALNEVEX.getguildbosstimeleftArg oArg, TALNEVEX.getguildbosstimeleftRes oRes)
		{ 
			// The reply is handed to OnGetBattleInfo, so that method receives the time-left
			// result.
			XDocuments.GetSpecificDocument<XGuildDragonDocument>(XGuildDragonDocument.uuID).OnGetBattleInfo(oRes);
		}

		public static void OnTimeout(TALNEVEX.getguildbosstimeleftArg oArg)
		{
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Outgoing-only notice about opening a private chat.
	/// </summary>
	internal class PtcC2M_OpenPrivateChatNtf : Protocol
	{
		public TALNEVEX.OpenPrivateChat Data = new TALNEVEX.OpenPrivateChat();

		public override uint GetProtoType()
		{
			return 23206;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.OpenPrivateChat>(stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.OpenPrivateChat>(stream);
		}

		public override void Process()
		{
			throw new Exception("Send only protocol can not call process");
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Incoming sky arena battle data notification.
	/// </summary>
	internal class PtcG2C_SkyCityBattleDataNtf : Protocol
	{
		public TALNEVEX.SkyCityAllInfo Data = new TALNEVEX.SkyCityAllInfo();

		public override uint GetProtoType()
		{
			return 51753;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.SkyCityAllInfo>(stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.SkyCityAllInfo>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_SkyCityBattleDataNtf.Process(this);
		}
	}
internal class Process_PtcG2C_SkyCityBattleDataNtf
	{
		public static void Process(PtcG2C_SkyCityBattleDataNtf roPtc)
		{
			// The whole protocol object is passed on, not just Data, so SetBattleInfo reads Data
			// itself.
			XDocuments.GetSpecificDocument<XSkyArenaBattleDocument>(XSkyArenaBattleDocument.uuID).SetBattleInfo(roPtc);
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Request for all sky arena information; the reply updates the sky arena battle document.
	/// </summary>
	internal class RpcC2G_SkyCityAllInfoReq : Rpc
	{
		public TALNEVEX.SkyCityArg oArg = new TALNEVEX.SkyCityArg();
		public TALNEVEX.SkyCityRes oRes = new TALNEVEX.SkyCityRes();

		public override uint GetRpcType()
		{
			return 29365;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.SkyCityArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.SkyCityRes>(stream);
		}

		public override void Process()
		{
			base.Process ();
			Process_RpcC2G_SkyCityAllInfoReq.OnReply(oArg, oRes);
		}

		public override void OnTimeout (object args)
		{
			Process_RpcC2G_SkyCityAllInfoReq.OnTimeout(oArg);
		}
	}
internal class Process_RpcC2G_SkyCityAllInfoReq
	{
		public static void OnReply(TALNEVEX.SkyCityArg oArg, TALNEVEX.SkyCityRes oRes)
		{ 
			// The argument is passed along with the result, so the document can see which request
			// this reply answers.
			XDocuments.GetSpecificDocument<XSkyArenaBattleDocument>(XSkyArenaBattleDocument.uuID).SetBattleAllInfo(oArg, oRes);
		}

		public static void OnTimeout(TALNEVEX.SkyCityArg oArg)
		{
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Outgoing-only message carrying a voice Q&amp;A answer.
	/// </summary>
	internal class PtcC2M_CommitAnswerNtf : Protocol
	{
		public TALNEVEX.CommitAnswerNtf Data = new TALNEVEX.CommitAnswerNtf();

		public override uint GetProtoType()
		{
			return 12159;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.CommitAnswerNtf>(stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.CommitAnswerNtf>(stream);
		}

		public override void Process()
		{
			throw new Exception("Send only protocol can not call process");
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Outgoing-only message giving up the current Q&amp;A question.
	/// </summary>
	internal class PtcC2M_GiveUpQAQuestionNtf : Protocol
	{
		public TALNEVEX.GiveUpQuestionNtf Data = new TALNEVEX.GiveUpQuestionNtf();

		public override uint GetProtoType()
		{
			return 17022;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GiveUpQuestionNtf>(stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.GiveUpQuestionNtf>(stream);
		}

		public override void Process()
		{
			throw new Exception("Send only protocol can not call process");
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Incoming end-of-quiz notification for voice Q&amp;A.
	/// </summary>
	internal class PtcM2C_QAOverNtf : Protocol
	{
		public TALNEVEX.QAOverNtf Data = new TALNEVEX.QAOverNtf();

		public override uint GetProtoType()
		{
			return 29361;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.QAOverNtf>(stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.QAOverNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_QAOverNtf.Process(this);
		}
	}
internal class Process_PtcM2C_QAOverNtf
	{
		public static void Process(PtcM2C_QAOverNtf roPtc)
		{
			// The totals and the per-entry list are passed as separate arguments to build the
			// final statement.
			XDocuments.GetSpecificDocument<XVoiceQADocument>(XVoiceQADocument.uuID).VoiceQAStatement(roPtc.Data.total, roPtc.Data.correct, roPtc.Data.dataList);
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Incoming acknowledgement of an answer, appended to the voice Q&amp;A document's answer list.
	/// </summary>
	internal class PtcM2C_AnswerAckNtf : Protocol
	{
		public TALNEVEX.AnswerAckNtf Data = new TALNEVEX.AnswerAckNtf();

		public override uint GetProtoType()
		{
			return 60141;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.AnswerAckNtf>(stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.AnswerAckNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_AnswerAckNtf.Process(this);
		}
	}
internal class Process_PtcM2C_AnswerAckNtf
	{
		public static void Process(PtcM2C_AnswerAckNtf roPtc)
		{
			// The whole acknowledgement is added, so repeated notifications add repeated entries
			// if AddAnswer2List does not filter them.
			XDocuments.GetSpecificDocument<XVoiceQADocument>(XVoiceQADocument.uuID).AddAnswer2List(roPtc.Data);
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Incoming list that maps ids to names for the voice Q&amp;A session.
	/// </summary>
	internal class PtcM2C_QAIDNameNtf : Protocol
	{
		public TALNEVEX.QAIDNameList Data = new TALNEVEX.QAIDNameList();

		public override uint GetProtoType()
		{
			return 987;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.QAIDNameList>(stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.QAIDNameList>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_QAIDNameNtf.Process(this);
		}
	}
internal class Process_PtcM2C_QAIDNameNtf
	{
		public static void Process(PtcM2C_QAIDNameNtf roPtc)
		{
			XDocuments.GetSpecificDocument<XVoiceQADocument>(XVoiceQADocument.uuID).DealWithNameIndex(roPtc.Data.idname);
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Incoming question push for voice Q&amp;A.
	/// </summary>
	internal class PtcM2C_PushQuestionNtf : Protocol
	{
		public TALNEVEX.PushQuestionNtf Data = new TALNEVEX.PushQuestionNtf();

		public override uint GetProtoType()
		{
			return 45138;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.PushQuestionNtf>(stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.PushQuestionNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_PushQuestionNtf.Process(this);
		}
	}
internal class Process_PtcM2C_PushQuestionNtf
	{
		public static void Process(PtcM2C_PushQuestionNtf roPtc)
		{
			// serialNum is narrowed with an explicit int cast before it is handed on with the
			// question id and the random position.
			XDocuments.GetSpecificDocument<XVoiceQADocument>(XVoiceQADocument.uuID).SetQuestion((int)roPtc.Data.serialNum, roPtc.Data.qid, roPtc.Data.randompos);
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Incoming room ranking for voice Q&amp;A, together with the player's own score.
	/// </summary>
	internal class PtcM2C_QARoomRankNtf : Protocol
	{
		public TALNEVEX.QARoomRankNtf Data = new TALNEVEX.QARoomRankNtf();

		public override uint GetProtoType()
		{
			return 36888;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.QARoomRankNtf>(stream, Data);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.QARoomRankNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_QARoomRankNtf.Process(this);
		}
	}
internal class Process_PtcM2C_QARoomRankNtf
	{
		public static void Process(PtcM2C_QARoomRankNtf roPtc)
		{
			XDocuments.GetSpecificDocument<XVoiceQADocument>(XVoiceQADocument.uuID).SetRankList(roPtc.Data.dataList, roPtc.Data.myscore);
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Request for voice Q&amp;A data. Unlike the C2G requests above, its reply field starts as
	/// null.
	/// </summary>
	internal class RpcC2M_GetQADataReq : Rpc
	{
		/// <summary>
		/// Left uninitialised, so it stays null unless DeSerialize assigns it; the handler checks
		/// for that case.
		/// </summary>
		public TALNEVEX.GetQADataRes oRes;
		public TALNEVEX.GetQADataReq oArg = new TALNEVEX.GetQADataReq();

		public override uint GetRpcType()
		{
			return 26871;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GetQADataReq>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.GetQADataRes>(stream);
		}

		public override void Process()
		{
			base.Process ();
			Process_RpcC2M_GetQADataReq.OnReply(oArg, oRes);
		}

		public override void OnTimeout (object args)
		{
			Process_RpcC2M_GetQADataReq.OnTimeout(oArg);
		}
	}
internal class Process_RpcC2M_GetQADataReq
	{
		/// <summary>
		/// Handles the reply in four steps: no reply, an invalid request, any other failure code,
		/// and success. Only success reaches SetVoiceQAInfo.
		/// </summary>
		public static void OnReply(TALNEVEX.GetQADataReq oArg, TALNEVEX.GetQADataRes oRes)
		{ 
			XVoiceQADocument specificDocument = XDocuments.GetSpecificDocument<XVoiceQADocument>(XVoiceQADocument.uuID);
			// A null result means no reply was decoded. A system tip with ERR_FAILED is shown,
			// then the Q&A view is closed if it is open.
			if (oRes == null)
			{
				XSingleton<XMainClient.UI.UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				// Cleanup runs only while the Q&A view is visible, so a failure that arrives after
				// the view has closed leaves the document flags unchanged.
				if (DlgBase<XVoiceQAView, XVoiceQABehaviour>.singleton.IsVisible())
				{
					// Both document flags are cleared before the main interface button is
					// refreshed, so the refresh sees the Q&A as no longer running.
					specificDocument.IsVoiceQAIng = false;
					specificDocument.MainInterFaceBtnState = false;
					DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton.RefreshH5ButtonState(XSysDefine.XSys_GuildRelax_VoiceQA, true);
					// The view is hidden last, after the state it depends on has been reset.
					DlgBase<XVoiceQAView, XVoiceQABehaviour>.singleton.SetVisible(false, true);
				}
				return;
			}
			// An invalid request is reported through a shared utility and does not close the view.
			if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
			{
				// Reflection gives the declaring type's full name,
				// XMainClient.Process_RpcC2M_GetQADataReq, which is passed to the shared handler.
				string fullName = MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<XMainClient.UI.UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			// Any other failure runs the same view cleanup as a null reply, but shows no tip.
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				if (DlgBase<XVoiceQAView, XVoiceQABehaviour>.singleton.IsVisible())
				{
					specificDocument.IsVoiceQAIng = false;
					specificDocument.MainInterFaceBtnState = false;
					DlgBase<XMainInterface, XMainInterfaceBehaviour>.singleton.RefreshH5ButtonState(XSysDefine.XSys_GuildRelax_VoiceQA, true);
					DlgBase<XVoiceQAView, XVoiceQABehaviour>.singleton.SetVisible(false, true);
				}
				return;
			}
			specificDocument.SetVoiceQAInfo(oRes);
		}

		public static void OnTimeout(TALNEVEX.GetQADataReq oArg)
		{
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Request for guild rank information, with a reply field that starts as null.
	/// </summary>
	internal class RpcC2M_ReqGuildRankInfo : Rpc
	{
		public TALNEVEX.ReqGuildRankInfoRes oRes;
		public TALNEVEX.ReqGuildRankInfoArg oArg = new TALNEVEX.ReqGuildRankInfoArg();

		public override uint GetRpcType()
		{
			return 48521;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.ReqGuildRankInfoArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.ReqGuildRankInfoRes>(stream);
		}

		public override void Process()
		{
			base.Process ();
			Process_RpcC2M_ReqGuildRankInfo.OnReply(oArg, oRes);
		}

		public override void OnTimeout (object args)
		{
			Process_RpcC2M_ReqGuildRankInfo.OnTimeout(oArg);
		}
	}
internal class Process_RpcC2M_ReqGuildRankInfo
	{
		public static void OnReply(TALNEVEX.ReqGuildRankInfoArg oArg, TALNEVEX.ReqGuildRankInfoRes oRes)
		{ 
			// A missing reply shows ERR_FAILED. A non-null reply goes to the rank document
			// whatever its contents, because this handler checks no result code.
			if (oRes == null)
			{
				XSingleton<XMainClient.UI.UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}
			XDocuments.GetSpecificDocument<XGuildRankDocument>(XGuildRankDocument.uuID).ReceiveGuildRankInfo(oRes);
		}

		public static void OnTimeout(TALNEVEX.ReqGuildRankInfoArg oArg)
		{
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Request for guild bind information; the reply is decoded into oRes, which starts as null.
	/// </summary>
	internal class RpcC2M_GetGuildBindInfo : Rpc
	{
		public TALNEVEX.GetGuildBindInfoRes oRes;
		public TALNEVEX.GetGuildBindInfoReq oArg = new TALNEVEX.GetGuildBindInfoReq();

		public override uint GetRpcType()
		{
			return 62512;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GetGuildBindInfoReq>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.GetGuildBindInfoRes>(stream);
		}

		public override void Process()
		{
			base.Process ();
			Process_RpcC2M_GetGuildBindInfo.OnReply(oArg, oRes);
		}

		public override void OnTimeout (object args)
		{
			Process_RpcC2M_GetGuildBindInfo.OnTimeout(oArg);
		}
	}
internal class Process_RpcC2M_GetGuildBindInfo
	{
		public static void OnReply(TALNEVEX.GetGuildBindInfoReq oArg, TALNEVEX.GetGuildBindInfoRes oRes)
		{ 
		}

		public static void OnTimeout(TALNEVEX.GetGuildBindInfoReq oArg)
		{
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Request to bind a guild to a group; oRes starts as null until a reply is decoded.
	/// </summary>
	internal class RpcC2M_GuildBindGroup : Rpc
	{
		public TALNEVEX.GuildBindGroupRes oRes;
		public TALNEVEX.GuildBindGroupReq oArg = new TALNEVEX.GuildBindGroupReq();

		public override uint GetRpcType()
		{
			return 16003;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GuildBindGroupReq>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.GuildBindGroupRes>(stream);
		}

		public override void Process()
		{
			base.Process ();
			Process_RpcC2M_GuildBindGroup.OnReply(oArg, oRes);
		}

		public override void OnTimeout (object args)
		{
			Process_RpcC2M_GuildBindGroup.OnTimeout(oArg);
		}
	}
internal class Process_RpcC2M_GuildBindGroup
	{
		public static void OnReply(TALNEVEX.GuildBindGroupReq oArg, TALNEVEX.GuildBindGroupRes oRes)
		{ 
		}

		public static void OnTimeout(TALNEVEX.GuildBindGroupReq oArg)
		{
		}
	}
}
namespace XMainClient
{
	/// <summary>
	/// Request to join a guild bind group; oRes starts as null until a reply is decoded.
	/// </summary>
	internal class RpcC2M_GuildJoinBindGroup : Rpc
	{
		public TALNEVEX.GuildJoinBindGroupRes oRes;
		public TALNEVEX.GuildJoinBindGroupReq oArg = new TALNEVEX.GuildJoinBindGroupReq();

		public override uint GetRpcType()
		{
			return 12928;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GuildJoinBindGroupReq>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.GuildJoinBindGroupRes>(stream);
		}

		public override void Process()
		{
			base.Process ();
			Process_RpcC2M_GuildJoinBindGroup.OnReply(oArg, oRes);
		}

		public override void OnTimeout (object args)
		{
			Process_RpcC2M_GuildJoinBindGroup.OnTimeout(oArg);
		}
	}
internal class Process_RpcC2M_GuildJoinBindGroup
	{
		public static void OnReply(TALNEVEX.GuildJoinBindGroupReq oArg, TALNEVEX.GuildJoinBindGroupRes oRes)
		{ 
		}

		public static void OnTimeout(TALNEVEX.GuildJoinBindGroupReq oArg)
		{
		}
	}
}
