/*
 * Defines the client's network message classes in two kinds: Rpc subclasses, which send an oArg
 * and later receive an oRes or a timeout, and Protocol subclasses, which carry a single Data
 * payload. Each class turns its payload into bytes and back with protobuf-net's Serializer over a
 * MemoryStream. When a message comes in, DeSerialize fills the payload and Process passes it to a
 * matching static Process_ class. That class checks error codes where it needs to and then hands
 * the data to a document, the UI utility or a singleton. The Protocol classes whose Process throws
 * are only ever sent, and the handlers with empty bodies let received data go unused.
 */
using System;
using System.IO;
using XUtliPoolLib;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
using System.Reflection;

namespace XMainClient
{
	/// <summary>
	/// Request/reply pair. oArg is created up front so the caller can fill it before sending, and
	/// oRes stays null until DeSerialize assigns it.
	/// </summary>
	class RpcC2G_SelectChargeBackRole : Rpc
	{
		public SelectChargeBackRoleArg oArg = new SelectChargeBackRoleArg();
		public SelectChargeBackRoleRes oRes;
		/// <summary>
		/// Returns a constant type code. Every class in this file returns a different one, so a
		/// code must be kept with its own payload types.
		/// </summary>
		public override uint GetRpcType()
		{ return 0x9788;
		}
		/// <summary>
		/// Writes oArg into the stream as is, using the protobuf contract of
		/// SelectChargeBackRoleArg, so any field left unset by the caller goes out at its default.
		/// </summary>
		public override void Serialize(MemoryStream stream)
		{ 
			Serializer.Serialize<SelectChargeBackRoleArg>(stream, oArg);
		}
		/// <summary>
		/// Replaces oRes with a new object read from the stream; any earlier oRes value is dropped
		/// rather than merged.
		/// </summary>
		public override void DeSerialize(MemoryStream stream)
		{ 
			oRes = Serializer.Deserialize<SelectChargeBackRoleRes>(stream);
		}
		public override void Process()
		{ 
			// The base step runs before the reply handler. Every Rpc in this file keeps this
			// order, so the handler always runs after whatever the base class does.
			base.Process();
			// The original argument is passed along with the reply, so the handler can see what
			// was requested as well as what came back.
			Process_RpcC2G_SelectChargeBackRole.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{ 
			// On timeout there is no oRes, so only the sent argument is forwarded.
			Process_RpcC2G_SelectChargeBackRole.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_SelectChargeBackRole
	{
		/// <summary>
		/// Branches three ways on the result code: invalid request, success, or any other code
		/// shown as a tip.
		/// </summary>
		public static void OnReply(SelectChargeBackRoleArg oArg, SelectChargeBackRoleRes oRes)
		{
			if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
			{
				// GetCurrentMethod().ReflectedType is Process_RpcC2G_SelectChargeBackRole here, so
				// its full name becomes the label reported for the invalid request.
				string strFuncName = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strFuncName);
			}
			else if (oRes.result == ErrorCode.ERR_SUCCESS)
			{
				// On success only the result code matters. None of oRes's other fields reach the
				// document.
				XBackFlowDocument.Doc.OnGetSelectRoleReply();
			}
			else
			{
				// Every remaining code becomes a system tip, with the same second argument
				// "fece00" that every tip call in this file uses.
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
			}
		}
		/// <summary>
		/// Empty, so a timed-out request shows nothing to the user and changes no state.
		/// </summary>
		public static void OnTimeout(SelectChargeBackRoleArg oArg)
		{ 

		}
	}

	/// <summary>
	/// One-way notification. Data starts as an empty WorldLevel and is replaced wholesale when a
	/// message is read.
	/// </summary>
	class PtcG2C_WorldLevelNtf2Client : Protocol
	{
		public WorldLevel Data = new WorldLevel();

		public override uint GetProtoType()
		{ 
			return 0xF7D9;

		}
		public override void Serialize(MemoryStream stream)
		{ 

			Serializer.Serialize<WorldLevel>(stream, Data);

		}
		public override void DeSerialize(MemoryStream stream)
		{ 

			Data = Serializer.Deserialize<WorldLevel>(stream);

		}
		public override void Process()
		{ 
			// Processing is delegated so the message class only deals with encoding.
			Process_PtcG2C_WorldLevelNtf2Client.Process(this);

		}
	}

	class Process_PtcG2C_WorldLevelNtf2Client
	{
		public static void Process(PtcG2C_WorldLevelNtf2Client roPtc)
		{
			// The whole protocol object is passed on, not just Data, so the document reads the
			// payload through roPtc.Data itself.
			XBackFlowDocument.Doc.OnGetWorldLevelNotify(roPtc);
		}
	}

	class PtcG2C_UpdateStageInfoNtf : Protocol
	{
		public UpdateStageInfoNtf Data = new UpdateStageInfoNtf();

		public override uint GetProtoType()
		{ 
			return 0x52C5;

		}
		public override void Serialize(MemoryStream stream)
		{ 

			Serializer.Serialize<UpdateStageInfoNtf>(stream, Data);

		}
		public override void DeSerialize(MemoryStream stream)
		{ 

			Data = Serializer.Deserialize<UpdateStageInfoNtf>(stream);

		}
		public override void Process()
		{ 
			Process_PtcG2C_UpdateStageInfoNtf.Process(this);

		}
	}

	class Process_PtcG2C_UpdateStageInfoNtf
	{
		public static void Process(PtcG2C_UpdateStageInfoNtf roPtc)
		{
		    // Stage progress is initialised from the incoming stages before the abyss index is
		    // set, so that index is applied on top of freshly initialised progress.
		    XSingleton<XStageProgress>.singleton.Init(roPtc.Data.Stages);
          
			XAbyssPartyDocument doc = XDocuments.GetSpecificDocument<XAbyssPartyDocument>(XAbyssPartyDocument.uuID);
			// The abyss index is updated only when absparty is present; without it the document
			// keeps its previous index.
			if (roPtc.Data.Stages.absparty != null)
			{
				doc.SetAbyssIndex(roPtc.Data.Stages.absparty.aby);
			}
		}
	}

	class RpcC2M_PlatFriendInviteOrRewardReq : Rpc
	{
		public platfriendinviteorrewardReq oArg = new platfriendinviteorrewardReq();
		public platfriendinviteorrewardRes oRes;
		public override uint GetRpcType()
		{ return 0x78D9;
		}
		public override void Serialize(MemoryStream stream)
		{ 
			Serializer.Serialize<platfriendinviteorrewardReq>(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{ 
			oRes = Serializer.Deserialize<platfriendinviteorrewardRes>(stream);
		}
		public override void Process()
		{ 
			base.Process();
			Process_RpcC2M_PlatFriendInviteOrRewardReq.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{ 
			Process_RpcC2M_PlatFriendInviteOrRewardReq.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_PlatFriendInviteOrRewardReq
	{
		/// <summary>
		/// Any non-success error ends as a tip. Only a successful reply reaches the invite
		/// document.
		/// </summary>
		public static void OnReply(platfriendinviteorrewardReq oArg, platfriendinviteorrewardRes oRes)
		{
			if (oRes.error != TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
			}
			else
			{
				// oArg.type decides how a successful reply is used: 1 goes to reward info, and 0
				// goes to message success along with the uuid that was sent. Any other type value
				// is dropped silently.
				if (oArg.type == 1)
				{
					XDocuments.GetSpecificDocument<XKakaoFriendsInviteDocument>(XKakaoFriendsInviteDocument.uuID).OnGetRewardInfo(oRes);	
				}
				else if (oArg.type == 0)
				{
					XDocuments.GetSpecificDocument<XKakaoFriendsInviteDocument>(XKakaoFriendsInviteDocument.uuID).OnSendMessageSuccess(oArg.uuid , oRes);
				}
			}
		}
		public static void OnTimeout(platfriendinviteorrewardReq oArg)
		{ 

		}
	}

	/// <summary>
	/// Send-only protocol. It has Serialize for the outgoing path, and Process is never expected to
	/// run.
	/// </summary>
	class PtcC2M_SyncPlatInvited2MS : Protocol
	{
		public SyncPlatInvited2MSData Data = new SyncPlatInvited2MSData();

		public override uint GetProtoType()
		{ 
			return 0x2FE1;

		}
		public override void Serialize(MemoryStream stream)
		{ 

			Serializer.Serialize<SyncPlatInvited2MSData>(stream, Data);

		}
		public override void DeSerialize(MemoryStream stream)
		{ 

			Data = Serializer.Deserialize<SyncPlatInvited2MSData>(stream);

		}
		public override void Process()
		{ 
			// Throws because this message is only sent; reaching Process here means it was
			// dispatched as incoming.
			throw new Exception("Send only protocol can not call process");

		}
	}

	class RpcC2M_ReqPlatInvitedList : Rpc
	{
		public PlatInvitedListReq oArg = new PlatInvitedListReq();
		public PlatInvitedListRes oRes;
		public override uint GetRpcType()
		{ return 0xCC72;
		}
		public override void Serialize(MemoryStream stream)
		{ 
			Serializer.Serialize<PlatInvitedListReq>(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{ 
			oRes = Serializer.Deserialize<PlatInvitedListRes>(stream);
		}
		public override void Process()
		{ 
			base.Process();
			Process_RpcC2M_ReqPlatInvitedList.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{ 
			Process_RpcC2M_ReqPlatInvitedList.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_ReqPlatInvitedList
	{
		/// <summary>
		/// Errors are shown as tips. A successful list is used only in the Korea area.
		/// </summary>
		public static void OnReply(PlatInvitedListReq oArg, PlatInvitedListRes oRes)
		{
			if (oRes.error != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
			}
			else
			{
				// Outside the Korea area a successful reply is ignored. The notification handler
				// below applies listinfo with no area check.
				if (XSingleton<XLanguageSettingHelper>.singleton.CurrentArea == XLanguageSettingHelper.Area.Korea)
				{
					   XDocuments.GetSpecificDocument<XKakaoFriendsInviteDocument>(XKakaoFriendsInviteDocument.uuID).OnGetKakaoFriendInfo(oRes.listinfo);
				}
			}
		}
		public static void OnTimeout(PlatInvitedListReq oArg)
		{ 

		}
	}

	class PtcM2C_PlatInviteListInfoNtf : Protocol
	{
		public PlatInvitedInfoNtfData Data = new PlatInvitedInfoNtfData();

		public override uint GetProtoType()
		{ 
			return 0xDF76;

		}
		public override void Serialize(MemoryStream stream)
		{ 

			Serializer.Serialize<PlatInvitedInfoNtfData>(stream, Data);

		}
		public override void DeSerialize(MemoryStream stream)
		{ 

			Data = Serializer.Deserialize<PlatInvitedInfoNtfData>(stream);

		}
		public override void Process()
		{ 
			Process_PtcM2C_PlatInviteListInfoNtf.Process(this);

		}
	}

	class Process_PtcM2C_PlatInviteListInfoNtf
	{
		public static void Process(PtcM2C_PlatInviteListInfoNtf roPtc)
		{
			// Pushes the notified list into the same document method the list RPC uses, so both
			// paths update the invite document the same way.
			XDocuments.GetSpecificDocument<XKakaoFriendsInviteDocument>(XKakaoFriendsInviteDocument.uuID).OnGetKakaoFriendInfo(roPtc.Data.listinfo);
		}
	}

	class RpcC2G_GetConsumePointReward : Rpc
	{
		public GetConsumePointRewardArg oArg = new GetConsumePointRewardArg();
		public GetConsumePointRewardRes oRes;
		public override uint GetRpcType()
		{ return 0xC8B2;
		}
		public override void Serialize(MemoryStream stream)
		{ 
			Serializer.Serialize<GetConsumePointRewardArg>(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{ 
			oRes = Serializer.Deserialize<GetConsumePointRewardRes>(stream);
		}
		public override void Process()
		{ 
			base.Process();
			Process_RpcC2G_GetConsumePointReward.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{ 
			Process_RpcC2G_GetConsumePointReward.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_GetConsumePointReward
	{
		/// <summary>
		/// Does no error check of its own. oArg and oRes go straight to the recharge document,
		/// which must handle failure codes.
		/// </summary>
		public static void OnReply(GetConsumePointRewardArg oArg, GetConsumePointRewardRes oRes)
		{
			XDocuments.GetSpecificDocument<XRechargeDocument>(XRechargeDocument.uuID).OnGetExPackageReward(oArg, oRes);
		}
		public static void OnTimeout(GetConsumePointRewardArg oArg)
		{ 

		}
	}

	class RpcC2G_SeltenorBuy : Rpc
	{
		public SeltenorBuyArg oArg = new SeltenorBuyArg();
		public SeltenorBuyRes oRes;
		public override uint GetRpcType()
		{ return 0x6F67;
		}
		public override void Serialize(MemoryStream stream)
		{ 
			Serializer.Serialize<SeltenorBuyArg>(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{ 
			oRes = Serializer.Deserialize<SeltenorBuyRes>(stream);
		}
		public override void Process()
		{ 
			base.Process();
			Process_RpcC2G_SeltenorBuy.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{ 
			Process_RpcC2G_SeltenorBuy.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_SeltenorBuy
	{
		/// <summary>
		/// Like the consume point reward handler, this passes argument and reply unfiltered to the
		/// recharge document.
		/// </summary>
		public static void OnReply(SeltenorBuyArg oArg, SeltenorBuyRes oRes)
		{
			XDocuments.GetSpecificDocument<XRechargeDocument>(XRechargeDocument.uuID).OnGetExPackageGood(oArg, oRes);
		}
		public static void OnTimeout(SeltenorBuyArg oArg)
		{ 

		}
	}

	class RpcC2G_GetSeltenorConsumeInfo : Rpc
	{
		public GetSeltenorConsumeInfoArg oArg = new GetSeltenorConsumeInfoArg();
		public GetSeltenorConsumeInfoRes oRes;
		public override uint GetRpcType()
		{ return 0x880C;
		}
		public override void Serialize(MemoryStream stream)
		{ 
			Serializer.Serialize<GetSeltenorConsumeInfoArg>(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{ 
			oRes = Serializer.Deserialize<GetSeltenorConsumeInfoRes>(stream);
		}
		public override void Process()
		{ 
			base.Process();
			Process_RpcC2G_GetSeltenorConsumeInfo.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{ 
			Process_RpcC2G_GetSeltenorConsumeInfo.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_GetSeltenorConsumeInfo
	{
		/// <summary>
		/// Only the reply is forwarded; the argument is not needed by the document method.
		/// </summary>
		public static void OnReply(GetSeltenorConsumeInfoArg oArg, GetSeltenorConsumeInfoRes oRes)
		{
			XDocuments.GetSpecificDocument<XRechargeDocument>(XRechargeDocument.uuID).OnGetThridPayInfo(oRes);
		}
		public static void OnTimeout(GetSeltenorConsumeInfoArg oArg)
		{ 

		}
	}

	/// <summary>
	/// Send-only protocol carrying deviceidtoms. Process throws for the same reason as the other
	/// send-only classes.
	/// </summary>
	class PtcC2M_SendDevicedIdToMs : Protocol
	{
		public deviceidtoms Data = new deviceidtoms();

		public override uint GetProtoType()
		{ 
			return 0xC69A;

		}
		public override void Serialize(MemoryStream stream)
		{ 

			Serializer.Serialize<deviceidtoms>(stream, Data);

		}
		public override void DeSerialize(MemoryStream stream)
		{ 

			Data = Serializer.Deserialize<deviceidtoms>(stream);

		}
		public override void Process()
		{ 
			throw new Exception("Send only protocol can not call process");

		}
	}

	class PtcG2C_ExPackagePointChangedNtf : Protocol
	{
		public EventNotify Data = new EventNotify();

		public override uint GetProtoType()
		{ 
			return 0x5CBE;

		}
		public override void Serialize(MemoryStream stream)
		{ 

			Serializer.Serialize<EventNotify>(stream, Data);

		}
		public override void DeSerialize(MemoryStream stream)
		{ 

			Data = Serializer.Deserialize<EventNotify>(stream);

		}
		public override void Process()
		{ 
			Process_PtcG2C_ExPackagePointChangedNtf.Process(this);

		}
	}

	class Process_PtcG2C_ExPackagePointChangedNtf
	{
		/// <summary>
		/// The notification's EventNotify payload is not read. It only triggers a fresh request
		/// through SendGetExPackageInfo, so the up-to-date values come from that reply.
		/// </summary>
		public static void Process(PtcG2C_ExPackagePointChangedNtf roPtc)
		{
			XRechargeDocument.singleton.SendGetExPackageInfo();
		}
	}

	class PtcG2C_SpActivityLimitCountNtf : Protocol
	{
		public SpActivityLimitCount Data = new SpActivityLimitCount();

		public override uint GetProtoType()
		{ 
			return 0xEB92;

		}
		public override void Serialize(MemoryStream stream)
		{ 

			Serializer.Serialize<SpActivityLimitCount>(stream, Data);

		}
		public override void DeSerialize(MemoryStream stream)
		{ 

			Data = Serializer.Deserialize<SpActivityLimitCount>(stream);

		}
		public override void Process()
		{ 
			Process_PtcG2C_SpActivityLimitCountNtf.Process(this);

		}
	}

	class Process_PtcG2C_SpActivityLimitCountNtf
	{
		/// <summary>
		/// Empty handler, so the limit-count data is decoded and then discarded.
		/// </summary>
		public static void Process(PtcG2C_SpActivityLimitCountNtf roPtc)
		{
		}
	}

	class RpcC2G_GetSpGiftBagInfo : Rpc
	{
		public GetSpGiftBagInfoArg oArg = new GetSpGiftBagInfoArg();
		public GetSpGiftBagInfoRes oRes;
		public override uint GetRpcType()
		{ return 0x7F1D;
		}
		public override void Serialize(MemoryStream stream)
		{ 
			Serializer.Serialize<GetSpGiftBagInfoArg>(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{ 
			oRes = Serializer.Deserialize<GetSpGiftBagInfoRes>(stream);
		}
		public override void Process()
		{ 
			base.Process();
			Process_RpcC2G_GetSpGiftBagInfo.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{ 
			Process_RpcC2G_GetSpGiftBagInfo.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_GetSpGiftBagInfo
	{
		/// <summary>
		/// Empty handler, so a gift bag info reply is received and ignored, and so is its timeout.
		/// </summary>
		public static void OnReply(GetSpGiftBagInfoArg oArg, GetSpGiftBagInfoRes oRes)
		{
		}
		public static void OnTimeout(GetSpGiftBagInfoArg oArg)
		{ 

		}
	}

	class RpcC2M_GetCbtRewardInfo : Rpc
	{
		public GetCbtRewardInfoArg oArg = new GetCbtRewardInfoArg();
		public GetCbtRewardInfoRes oRes;
		public override uint GetRpcType()
		{ return 0xF049;
		}
		public override void Serialize(MemoryStream stream)
		{ 
			Serializer.Serialize<GetCbtRewardInfoArg>(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{ 
			oRes = Serializer.Deserialize<GetCbtRewardInfoRes>(stream);
		}
		public override void Process()
		{ 
			base.Process();
			Process_RpcC2M_GetCbtRewardInfo.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{ 
			Process_RpcC2M_GetCbtRewardInfo.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_GetCbtRewardInfo
	{
		/// <summary>
		/// Passes the reply to the exchange document without checking any error field here.
		/// </summary>
		public static void OnReply(GetCbtRewardInfoArg oArg, GetCbtRewardInfoRes oRes)
		{
			XDocuments.GetSpecificDocument<CbtRewardExchangeDocument>(CbtRewardExchangeDocument.uuID).getCbtReward(oRes);
		}
		public static void OnTimeout(GetCbtRewardInfoArg oArg)
		{ 

		}
	}

	class RpcC2M_TakeCbtReward : Rpc
	{
		public TakeCbtRewardArg oArg = new TakeCbtRewardArg();
		public TakeCbtRewardRes oRes;
		public override uint GetRpcType()
		{ return 0xCD22;
		}
		public override void Serialize(MemoryStream stream)
		{ 
			Serializer.Serialize<TakeCbtRewardArg>(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{ 
			oRes = Serializer.Deserialize<TakeCbtRewardRes>(stream);
		}
		public override void Process()
		{ 
			base.Process();
			Process_RpcC2M_TakeCbtReward.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{ 
			Process_RpcC2M_TakeCbtReward.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_TakeCbtReward
	{
		/// <summary>
		/// The reward result is forwarded unfiltered, leaving error handling to takedCbtReward.
		/// </summary>
		public static void OnReply(TakeCbtRewardArg oArg, TakeCbtRewardRes oRes)
		{
			XDocuments.GetSpecificDocument<CbtRewardExchangeDocument>(CbtRewardExchangeDocument.uuID).takedCbtReward(oRes);
		}
		public static void OnTimeout(TakeCbtRewardArg oArg)
		{ 

		}
	}

	/// <summary>
	/// Send-only protocol whose Process throws like the other send-only classes.
	/// </summary>
	class PtcC2G_KakaoAccountBindSuccess : Protocol
	{
		public KakaoTalkEmoticon Data = new KakaoTalkEmoticon();

		public override uint GetProtoType()
		{ 
			return 0xE0D5;

		}
		public override void Serialize(MemoryStream stream)
		{ 

			Serializer.Serialize<KakaoTalkEmoticon>(stream, Data);

		}
		public override void DeSerialize(MemoryStream stream)
		{ 

			Data = Serializer.Deserialize<KakaoTalkEmoticon>(stream);

		}
		public override void Process()
		{ 
			throw new Exception("Send only protocol can not call process");

		}
	}

	class PtcM2C_LampNotify : Protocol
	{
		public ChatNotify Data = new ChatNotify();

		public override uint GetProtoType()
		{ 
			return 0x8CDD;

		}
		public override void Serialize(MemoryStream stream)
		{ 

			Serializer.Serialize<ChatNotify>(stream, Data);

		}
		public override void DeSerialize(MemoryStream stream)
		{ 

			Data = Serializer.Deserialize<ChatNotify>(stream);

		}
		public override void Process()
		{ 
			Process_PtcM2C_LampNotify.Process(this);

		}
	}

	class Process_PtcM2C_LampNotify
	{
		/// <summary>
		/// Empty handler, so decoded lamp notifications have no effect.
		/// </summary>
		public static void Process(PtcM2C_LampNotify roPtc)
		{
		}
	}

	class RpcC2G_GetNextFatigueRecoverTime : Rpc
	{
		public GetNextFatigueRecoverTimeArg oArg = new GetNextFatigueRecoverTimeArg();
		public GetNextFatigueRecoverTimeRes oRes;
		public override uint GetRpcType()
		{ return 0xDFC3;
		}
		public override void Serialize(MemoryStream stream)
		{ 
			Serializer.Serialize<GetNextFatigueRecoverTimeArg>(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{ 
			oRes = Serializer.Deserialize<GetNextFatigueRecoverTimeRes>(stream);
		}
		public override void Process()
		{ 
			base.Process();
			Process_RpcC2G_GetNextFatigueRecoverTime.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{ 
			Process_RpcC2G_GetNextFatigueRecoverTime.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_GetNextFatigueRecoverTime
	{
		/// <summary>
		/// Empty reply handler, so the recover time in the reply goes unused.
		/// </summary>
		public static void OnReply(GetNextFatigueRecoverTimeArg oArg, GetNextFatigueRecoverTimeRes oRes)
		{
		}
		public static void OnTimeout(GetNextFatigueRecoverTimeArg oArg)
		{ 

		}
	}

	/// <summary>
	/// Send-only protocol carrying CanelSpHint; Process throws if it is ever dispatched as
	/// incoming.
	/// </summary>
	class PtcC2G_CanelSuperActivityHint : Protocol
	{
		public CanelSpHint Data = new CanelSpHint();

		public override uint GetProtoType()
		{ 
			return 0x0EF7;

		}
		public override void Serialize(MemoryStream stream)
		{ 

			Serializer.Serialize<CanelSpHint>(stream, Data);

		}
		public override void DeSerialize(MemoryStream stream)
		{ 

			Data = Serializer.Deserialize<CanelSpHint>(stream);

		}
		public override void Process()
		{ 
			throw new Exception("Send only protocol can not call process");

		}
	}

	class PtcG2C_RiftSceneInfoNtf : Protocol
	{
		public RiftSceneInfoNtfData Data = new RiftSceneInfoNtfData();

		public override uint GetProtoType()
		{ 
			return 0x4637;

		}
		public override void Serialize(MemoryStream stream)
		{ 

			Serializer.Serialize<RiftSceneInfoNtfData>(stream, Data);

		}
		public override void DeSerialize(MemoryStream stream)
		{ 

			Data = Serializer.Deserialize<RiftSceneInfoNtfData>(stream);

		}
		public override void Process()
		{ 
			Process_PtcG2C_RiftSceneInfoNtf.Process(this);

		}
	}

	class Process_PtcG2C_RiftSceneInfoNtf
	{
		public static void Process(PtcG2C_RiftSceneInfoNtf roPtc)
		{
			// Hands the whole decoded payload to the rift document.
			XDocuments.GetSpecificDocument<XRiftDocument>(XRiftDocument.uuID).OnRiftSceneInfo(roPtc.Data);
		}
	}

	class RpcC2G_GetMyRiftInfo : Rpc
	{
		public GetMyRiftInfoArg oArg = new GetMyRiftInfoArg();
		public GetMyRiftInfoRes oRes;
		public override uint GetRpcType()
		{ return 0x7B1F;
		}
		public override void Serialize(MemoryStream stream)
		{ 
			Serializer.Serialize<GetMyRiftInfoArg>(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{ 
			oRes = Serializer.Deserialize<GetMyRiftInfoRes>(stream);
		}
		public override void Process()
		{ 
			base.Process();
			Process_RpcC2G_GetMyRiftInfo.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{ 
			Process_RpcC2G_GetMyRiftInfo.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_GetMyRiftInfo
	{
		public static void OnReply(GetMyRiftInfoArg oArg, GetMyRiftInfoRes oRes)
		{
            // Guards a null reply first by showing a generic failure tip and returning before any
            // field of oRes is read.
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
                return;
            }
            // An invalid request is reported with this handler's class name,
            // Process_RpcC2G_GetMyRiftInfo, as its label.
            if (oRes.error == ErrorCode.ERR_INVALID_REQUEST)
			{
				string strFuncName = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strFuncName);
			}
            else
            {
                // Other error codes show a tip and return early, so ResRiftInfo is only ever
                // called with a successful reply.
                if (oRes.error != ErrorCode.ERR_SUCCESS)
                {
                    XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
                    return;
                }
                XDocuments.GetSpecificDocument<XRiftDocument>(XRiftDocument.uuID).ResRiftInfo(oRes);
            }
		}
		public static void OnTimeout(GetMyRiftInfoArg oArg)
		{ 

		}
	}

	class RpcC2M_GetRiftGuildRank : Rpc
	{
		public GetRiftGuildRankArg oArg = new GetRiftGuildRankArg();
		public GetRiftGuildRankRes oRes;
		public override uint GetRpcType()
		{ return 0x6E23;
		}
		public override void Serialize(MemoryStream stream)
		{ 
			Serializer.Serialize<GetRiftGuildRankArg>(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{ 
			oRes = Serializer.Deserialize<GetRiftGuildRankRes>(stream);
		}
		public override void Process()
		{ 
			base.Process();
			Process_RpcC2M_GetRiftGuildRank.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{ 
			Process_RpcC2M_GetRiftGuildRank.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_GetRiftGuildRank
	{
		public static void OnReply(GetRiftGuildRankArg oArg, GetRiftGuildRankRes oRes)
		{
            // Same guard order as GetMyRiftInfo: a null reply, then invalid request, then other
            // errors. Only a successful reply reaches ResGuildRank.
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
                return;
            }
            if (oRes.error == ErrorCode.ERR_INVALID_REQUEST)
			{
				// The label here resolves to Process_RpcC2M_GetRiftGuildRank, so the two rift
				// handlers report different names.
				string strFuncName = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strFuncName);
			}
            else
            {
                if (oRes.error != ErrorCode.ERR_SUCCESS)
                {
                    XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
                    return;
                }
                XDocuments.GetSpecificDocument<XRiftDocument>(XRiftDocument.uuID).ResGuildRank(oRes);
            }
		}
		/// <summary>
		/// Empty, so a timed-out rank request leaves the rift document unchanged.
		/// </summary>
		public static void OnTimeout(GetRiftGuildRankArg oArg)
		{ 

		}
	}
}
