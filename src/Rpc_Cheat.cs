/*
 * Defines the game client's network messages of two kinds: request–reply calls (Rpc subclasses)
 * and one-way notices (Protocol subclasses). Most of them are paired with a static Process_ class
 * that applies the received data. Each message writes its argument or payload with protobuf-net in
 * Serialize and reads the reply or notice back in DeSerialize. Its Process override then hands the
 * deserialized object to the matching static handler. Reply handlers mostly check the error code
 * before other codes, testing for an invalid request first and then for any other failure. Only
 * after those checks do they update a document or dialog singleton, passing it the original
 * request and the result together.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	///	<summary>
	///	技能树 技能页面切换
	///	</summary>
	class RpcC2G_ChangeSkillSet : Rpc
	{
		/// <summary>
		/// Stays null until DeSerialize replaces it with the object read from the reply stream, so
		/// it is only meaningful once a reply has arrived.
		/// </summary>
		public ChangeSkillSetRes			oRes = null;
		/// <summary>
		/// Built when the call object is created so the caller can fill request fields before
		/// Serialize writes them. It is kept after sending because the reply handler reads
		/// oArg.index from it to know which skill page was requested.
		/// </summary>
		public ChangeSkillSetArg oArg = new ChangeSkillSetArg();
		public RpcC2G_ChangeSkillSet() : base() { }

		/// <summary>
		/// Fixed numeric identifier for this call type. Every identifier returned by GetRpcType and
		/// GetProtoType in this document is distinct from the others.
		/// </summary>
		public override uint GetRpcType() { return 51116; }

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<ChangeSkillSetArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<ChangeSkillSetRes>(stream);
		}

		public override void Process()
		{
			// The base step runs first, then the static handler receives both the argument that
			// was sent and the result that came back.
			base.Process();	
			Process_RpcC2G_ChangeSkillSet.OnReply(oArg,oRes);
		}

		/// <summary>
		/// The args object supplied to the timeout is not used; only the stored request argument is
		/// forwarded.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_ChangeSkillSet.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_ChangeSkillSet
	{
		public static void OnReply(TALNEVEX.ChangeSkillSetArg oArg, TALNEVEX.ChangeSkillSetRes oRes)
		{
			// An invalid-request code is tested before the general non-success test, so it gets
			// its own handling instead of a system tip.
			if(oRes.errorcode == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
			{
				// GetCurrentMethod().ReflectedType.FullName gives the full name of the enclosing
				// handler class, here XMainClient.Process_RpcC2G_ChangeSkillSet, so the
				// invalid-request handler is told which reply produced it.
				XUtliPoolLib.XSingleton<XMainClient.UI.UiUtility>.singleton.OnGetInvalidRequest(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName);
				return;
			}
			else if(oRes.errorcode != TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				// Any remaining failure code is passed to the tip display together with the
				// literal "fece00", and the skill tree is left unchanged.
				XUtliPoolLib.XSingleton<XMainClient.UI.UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
				return;
			}

			// Reached only on ERR_SUCCESS. The page index comes from the original request and the
			// record comes from the reply, so both sides of the call are needed to switch the
			// page.
			var doc = XDocuments.GetSpecificDocument<XSkillTreeDocument>(XSkillTreeDocument.uuID);
			doc.OnSwitchSkillPageSuccess(oArg.index, oRes.record);
		}

		public static void OnTimeout(TALNEVEX.ChangeSkillSetArg oArg)
		{
		}
	}

	///	<summary>
	///	斗地主地主胜利退款
	///	</summary>
	class PtcM2C_PokerTournamentEndReFund : Protocol
	{
		/// <summary>
		/// Starts as an empty message so the field is never null, and DeSerialize replaces it with
		/// the received payload.
		/// </summary>
		public TALNEVEX.PokerTournamentEndReFundMsg Data = new TALNEVEX.PokerTournamentEndReFundMsg();
		public PtcM2C_PokerTournamentEndReFund() : base() { }
		public override uint GetProtoType() { return 50590; }
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.PokerTournamentEndReFundMsg>(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.PokerTournamentEndReFundMsg>(stream);
		}

		public override void Process()
		{
			// Hands the whole notice object to the static handler, which may read Data from it.
			Process_PtcM2C_PokerTournamentEndReFund.Process(this);
		}
	}

	class Process_PtcM2C_PokerTournamentEndReFund
	{
		public static void Process(PtcM2C_PokerTournamentEndReFund roPtc)
		{
			// The payload is not read. The arrival of this notice alone triggers JokerKingGameOver
			// on the document.
			XJokerKingDocument doc = XDocuments.GetSpecificDocument<XJokerKingDocument>(XJokerKingDocument.uuID);
			doc.JokerKingGameOver();
		}
	}

	///	<summary>
	///	取得充值礼包实例
	///	</summary>
	class RpcC2G_GetPayReward : Rpc
	{
		public TALNEVEX.GetPayRewardRes			oRes = null;
		public TALNEVEX.GetPayRewardArg oArg = new TALNEVEX.GetPayRewardArg();
		public RpcC2G_GetPayReward() : base() { }

		public override uint GetRpcType() { return 63038; }

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GetPayRewardArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.GetPayRewardRes>(stream);
		}

		public override void Process()
		{
			base.Process();	
			Process_RpcC2G_GetPayReward.OnReply(oArg,oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetPayReward.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_GetPayReward
	{
		public static void OnReply(TALNEVEX.GetPayRewardArg oArg, TALNEVEX.GetPayRewardRes oRes)
		{
            // A null reply is shown as ERR_FAILED, and nothing else runs, before any field of oRes
            // is touched.
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
                return;
            }
            // Only the invalid-request code is filtered out here. Success and every other code
            // both fall through to the welfare document.
            if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
			{
				XUtliPoolLib.XSingleton<XMainClient.UI.UiUtility>.singleton.OnGetInvalidRequest(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName);
				return;
			}
			else
			{
				// Both request and reply are handed over, so OnGetLittleGiftBox receives failure
				// codes as well as successes and must read oRes.errorcode itself.
				XDocuments.GetSpecificDocument<XWelfareDocument>(XWelfareDocument.uuID).OnGetLittleGiftBox(oArg, oRes);
				return;
			}
		}

		public static void OnTimeout(TALNEVEX.GetPayRewardArg oArg)
		{
		}
	}

	///	<summary>
	///	查看他人生涯数据
	///	</summary>
	class RpcC2G_PersonalCareer : Rpc
	{
		public PersonalCareerRes			oRes = null;
		public PersonalCareerArg oArg = new PersonalCareerArg();
		public RpcC2G_PersonalCareer() : base() { }

		public override uint GetRpcType() { return 64048; }

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<PersonalCareerArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<PersonalCareerRes>(stream);
		}

		public override void Process()
		{
			base.Process();	
			Process_RpcC2G_PersonalCareer.OnReply(oArg,oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_PersonalCareer.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_PersonalCareer
	{
		public static void OnReply(TALNEVEX.PersonalCareerArg oArg, TALNEVEX.PersonalCareerRes oRes)
		{
			// This reply carries its status in the result field rather than errorcode, and it
			// follows the same order: invalid request, then any other failure, then success.
			if (oRes.result == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
				XUtliPoolLib.XSingleton<XMainClient.UI.UiUtility>.singleton.OnGetInvalidRequest(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName);
				return;
			}
			else if (oRes.result != ErrorCode.ERR_SUCCESS)
            {
				XUtliPoolLib.XSingleton<XMainClient.UI.UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
				return;
			}

			// On success the career view singleton gets both the argument and the result, so it
			// can tell whose career data it is showing.
			XMainClient.UI.UICommon.DlgBase<PersonalCareerView, PersonalCareerBehaviour>.singleton.SetCareer(oArg, oRes);
		}

		public static void OnTimeout(TALNEVEX.PersonalCareerArg oArg)
		{
		}
	}

	///	<summary>
	///	修改宣言
	///	</summary>
	class RpcC2G_ChangeDeclaration : Rpc
	{
		public ChangeDeclarationRes			oRes = null;
		public ChangeDeclarationArg oArg = new ChangeDeclarationArg();
		public RpcC2G_ChangeDeclaration() : base() { }

		public override uint GetRpcType() { return 1588; }

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<ChangeDeclarationArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<ChangeDeclarationRes>(stream);
		}

		public override void Process()
		{
			base.Process();	
			Process_RpcC2G_ChangeDeclaration.OnReply(oArg,oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_ChangeDeclaration.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_ChangeDeclaration
	{
		public static void OnReply(TALNEVEX.ChangeDeclarationArg oArg, TALNEVEX.ChangeDeclarationRes oRes)
		{
			// The declaration change uses the same three-way result check as the career query,
			// with the status in the result field.
			if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
			{
				XUtliPoolLib.XSingleton<XMainClient.UI.UiUtility>.singleton.OnGetInvalidRequest(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName);
				return;
			}
			else if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XUtliPoolLib.XSingleton<XMainClient.UI.UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
				return;
			}
			// The view singleton is fetched in any case, but its homepage handler may be null.
			// When it is, the new declaration from the reply is not applied to any view.
			PersonalCareerView view = XMainClient.UI.UICommon.DlgBase<PersonalCareerView, PersonalCareerBehaviour>.singleton;
			if (null != view.HomepageHandler)
				view.HomepageHandler.SetDeclaration(oRes.declaration);
		}

		public static void OnTimeout(TALNEVEX.ChangeDeclarationArg oArg)
		{
		}
	}

	///	<summary>
	///	领地阶段结束
	///	</summary>
	class PtcM2C_NoticeGuildTerrEnd : Protocol
	{
		/// <summary>
		/// Payload is deserialized but its fields are not read by the handler below.
		/// </summary>
		public TALNEVEX.NoticeGuildTerrEnd Data = new TALNEVEX.NoticeGuildTerrEnd();
		public PtcM2C_NoticeGuildTerrEnd() : base() { }
		public override uint GetProtoType() { return 2103; }
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.NoticeGuildTerrEnd>(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.NoticeGuildTerrEnd>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_NoticeGuildTerrEnd.Process(this);
		}
	}

	class Process_PtcM2C_NoticeGuildTerrEnd
	{
		public static void Process(PtcM2C_NoticeGuildTerrEnd roPtc)
		{
            XGuildTerritoryDocument doc = XDocuments.GetSpecificDocument<XGuildTerritoryDocument>(XGuildTerritoryDocument.uuID);
            // Sets a flag on the territory document. Reading or clearing it is left to that
            // document and its views.
            doc.bHavaShowMessageIcon = true;
		}
	}

	///	<summary>
	///	获取城池情报
	///	</summary>
	class RpcC2M_ReqGuildTerrIntellInfo : Rpc
	{
		public ReqGuildTerrIntellInfoRes			oRes = null;
		public ReqGuildTerrIntellInfoArg oArg = new ReqGuildTerrIntellInfoArg();
		public RpcC2M_ReqGuildTerrIntellInfo() : base() { }

		public override uint GetRpcType() { return 43276; }

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<ReqGuildTerrIntellInfoArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<ReqGuildTerrIntellInfoRes>(stream);
		}

		public override void Process()
		{
			base.Process();	
			Process_RpcC2M_ReqGuildTerrIntellInfo.OnReply(oArg,oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_ReqGuildTerrIntellInfo.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_ReqGuildTerrIntellInfo
	{
		public static void OnReply(TALNEVEX.ReqGuildTerrIntellInfoArg oArg, TALNEVEX.ReqGuildTerrIntellInfoRes oRes)
		{
			// A null reply is reported as ERR_FAILED through the system tip. Otherwise the whole
			// result, including its own status fields, is passed on without an error-code check
			// here.
			if(oRes == null)
			{
				XUtliPoolLib.XSingleton<XMainClient.UI.UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			var doc = XDocuments.GetSpecificDocument<XGuildTerritoryDocument>(XGuildTerritoryDocument.uuID);
            // The document receives the full reply object and interprets its contents.
            doc.ReceiveTerritoryInterllInfo(oRes);

		}

		public static void OnTimeout(TALNEVEX.ReqGuildTerrIntellInfoArg oArg)
		{
		}
	}

	///	<summary>
	///	一个城池被占领
	///	</summary>
	class PtcM2C_NoticeGuildTerrBattleWin : Protocol
	{
		public TALNEVEX.NoticeGuildTerrBattleWin Data = new TALNEVEX.NoticeGuildTerrBattleWin();
		public PtcM2C_NoticeGuildTerrBattleWin() : base() { }
		public override uint GetProtoType() { return 61655; }
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.NoticeGuildTerrBattleWin>(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.NoticeGuildTerrBattleWin>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_NoticeGuildTerrBattleWin.Process(this);
		}
	}

	class Process_PtcM2C_NoticeGuildTerrBattleWin
	{
		public static void Process(PtcM2C_NoticeGuildTerrBattleWin roPtc)
		{
            var doc = XDocuments.GetSpecificDocument<XGuildTerritoryDocument>(XGuildTerritoryDocument.uuID);
            // The city id and the guild id from the notice are passed together, so the document
            // records which guild now holds which city.
            doc.SetGuildTerritoryCityInfo(roPtc.Data.id, roPtc.Data.guildid);
		}
	}

	///	<summary>
	///	领地大地图领地战
	///	</summary>
	class PtcM2C_NoticeGuildTerrBigIcon : Protocol
	{
		public TALNEVEX.NoticeGuildTerrBigIcon Data = new TALNEVEX.NoticeGuildTerrBigIcon();
		public PtcM2C_NoticeGuildTerrBigIcon() : base() { }
		public override uint GetProtoType() { return 13723; }
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.NoticeGuildTerrBigIcon>(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.NoticeGuildTerrBigIcon>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_NoticeGuildTerrBigIcon.Process(this);
		}
	}

	class Process_PtcM2C_NoticeGuildTerrBigIcon
	{
		public static void Process(PtcM2C_NoticeGuildTerrBigIcon roPtc)
		{
            XGuildTerritoryDocument doc = XDocuments.GetSpecificDocument<XGuildTerritoryDocument>(XGuildTerritoryDocument.uuID);
            // isnow picks the style. For example, a notice with isnow = true sets TERRITORY_WAR,
            // and false sets DAILY_WAR, replacing whatever style the document held before.
            doc.TerritoryStyle = (XGuildTerritoryDocument.GuildTerritoryStyle)(roPtc.Data.isnow ? XGuildTerritoryDocument.GuildTerritoryStyle.TERRITORY_WAR : XGuildTerritoryDocument.GuildTerritoryStyle.DAILY_WAR);
        }
	}

	///	<summary>
	///	关闭显示2级界面
	///	</summary>
	class PtcC2G_CloseHintNtf : Protocol
	{
		/// <summary>
		/// Outgoing notice: the client fills Data and Serialize writes it. DeSerialize exists only
		/// to satisfy the Protocol contract.
		/// </summary>
		public TALNEVEX.CloseHintNtf Data = new TALNEVEX.CloseHintNtf();
		public PtcC2G_CloseHintNtf() : base() { }
		public override uint GetProtoType() { return 37802; }
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.CloseHintNtf>(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.CloseHintNtf>(stream);
		}

		public override void Process()
		{
			// This message is only ever sent by the client, so handling it as an incoming message
			// throws instead of silently doing nothing.
			throw new Exception("Send only protocol can not call process");
		}
	}

	///	<summary>
	///	同步servere给做的comm1 audioaid
	///	</summary>
	class PtcA2C_AudioAIDNtf : Protocol
	{
		/// <summary>
		/// The payload type is AudioTextArg rather than a type named after the notice.
		/// </summary>
		public TALNEVEX.AudioTextArg Data = new TALNEVEX.AudioTextArg();
		public PtcA2C_AudioAIDNtf() : base() { }
		public override uint GetProtoType() { return 54517; }
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.AudioTextArg>(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.AudioTextArg>(stream);
		}

		public override void Process()
		{
			Process_PtcA2C_AudioAIDNtf.Process(this);
		}
	}

	class Process_PtcA2C_AudioAIDNtf
	{
		/// <summary>
		/// The notice is received and deserialized, but its payload changes no client state.
		/// </summary>
		public static void Process(PtcA2C_AudioAIDNtf roPtc)
		{
		}
	}

	///	<summary>
	///	多人本倒计时通知
	///	</summary>
	class PtcG2C_CountDownNtf : Protocol
	{
		public TALNEVEX.CountDownNtf Data = new TALNEVEX.CountDownNtf();
		public PtcG2C_CountDownNtf() : base() { }
		public override uint GetProtoType() { return 3259; }
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.CountDownNtf>(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.CountDownNtf>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_CountDownNtf.Process(this);
		}
	}

	class Process_PtcG2C_CountDownNtf
	{
		public static void Process(PtcG2C_CountDownNtf roPtc)
		{
			// Only the time field is read, and it goes straight to the world boss document's
			// leave-scene countdown.
			XDocuments.GetSpecificDocument<XWorldBossDocument>(XWorldBossDocument.uuID).LeaveSceneCountDown(roPtc.Data.time);
		}
	}

	///	<summary>
	///	为自己好友买物品
	///	</summary>
	class RpcC2G_PayFriendItem : Rpc
	{
		public TALNEVEX.PayFriendItemRes			oRes = null;
		public TALNEVEX.PayFriendItemArg oArg = new TALNEVEX.PayFriendItemArg();
		public RpcC2G_PayFriendItem() : base() { }

		public override uint GetRpcType() { return 29289; }

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.PayFriendItemArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.PayFriendItemRes>(stream);
		}

		public override void Process()
		{
			base.Process();	
			Process_RpcC2G_PayFriendItem.OnReply(oArg,oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_PayFriendItem.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_PayFriendItem
	{
		public static void OnReply(TALNEVEX.PayFriendItemArg oArg, TALNEVEX.PayFriendItemRes oRes)
		{
			// Status is in the ret field. Only the invalid-request code is handled here; success
			// and all other codes go to the recharge document together with the original request.
			if(oRes.ret == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
			{
				XUtliPoolLib.XSingleton<XMainClient.UI.UiUtility>.singleton.OnGetInvalidRequest(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName);
				return;
			}
			else
			{
				//获取商品余单
				XDocuments.GetSpecificDocument<XRechargeDocument>(XRechargeDocument.uuID).OnGetBuyGoodsOrder(oArg, oRes);
			}
		}

		public static void OnTimeout(TALNEVEX.PayFriendItemArg oArg)
		{
		}
	}

	///	<summary>
	///	所有赠送物品通知
	///	</summary>
	class PtcG2C_AllGiftIBItemNtf : Protocol
	{
		public TALNEVEX.AllGiftIBItem Data = new TALNEVEX.AllGiftIBItem();
		public PtcG2C_AllGiftIBItemNtf() : base() { }
		public override uint GetProtoType() { return 2916; }
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.AllGiftIBItem>(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.AllGiftIBItem>(stream);
		}

		public override void Process()
		{
            Process_PtcG2C_AllGiftIBItemNtf.Process(this);
		}
	}

	class Process_PtcG2C_AllGiftIBItemNtf
	{
		public static void Process(PtcG2C_AllGiftIBItemNtf roPtc)
		{
            // The gift list is checked for null before the gift claim dialog is invoked, so a
            // notice without gifts causes no dialog call.
            if (roPtc.Data.gift != null)
            {
                XMainClient.UI.UICommon.DlgBase<GiftClaimDlg, GiftClaimBehaviour>.singleton.HanderGift(roPtc.Data.gift);
            }
		}
	}

	///	<summary>
	///	回馈赠礼小红点信息
	///	</summary>
	class PtcG2C_GiftIBBackInfoNtf : Protocol
	{
		/// <summary>
		/// The payload is deserialized but the paired handler reads none of it.
		/// </summary>
		public TALNEVEX.GiftIBBackInfo Data = new TALNEVEX.GiftIBBackInfo();
		public PtcG2C_GiftIBBackInfoNtf() : base() { }
		public override uint GetProtoType() { return 6953; }
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.GiftIBBackInfo>(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.GiftIBBackInfo>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_GiftIBBackInfoNtf.Process(this);
		}
	}

	class Process_PtcG2C_GiftIBBackInfoNtf
	{
		public static void Process(PtcG2C_GiftIBBackInfoNtf roPtc)
		{
		}
	}

	///	<summary>
	///	道具合成
	///	</summary>
	class RpcC2G_ItemCompose : Rpc
	{
		public ItemComposeRes			oRes = null;
		public ItemComposeArg oArg = new ItemComposeArg();
		public RpcC2G_ItemCompose() : base() { }

		public override uint GetRpcType() { return 16118; }

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<ItemComposeArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<ItemComposeRes>(stream);
		}

		public override void Process()
		{
			base.Process();	
			Process_RpcC2G_ItemCompose.OnReply(oArg,oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_ItemCompose.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_ItemCompose
	{
		public static void OnReply(TALNEVEX.ItemComposeArg oArg, TALNEVEX.ItemComposeRes oRes)
		{
			// Only failures produce feedback here. On ERR_SUCCESS the handler returns without
			// touching any document, so any success-side update must happen elsewhere.
			if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
			{
				XUtliPoolLib.XSingleton<XMainClient.UI.UiUtility>.singleton.OnGetInvalidRequest(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName);
				return;
			}
			else if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				// Uses ShowErrorCode rather than ShowSystemTip, so no extra display argument is
				// passed for this failure.
				XUtliPoolLib.XSingleton<XMainClient.UI.UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
		}

		public static void OnTimeout(TALNEVEX.ItemComposeArg oArg)
		{
		}
	}

	///	<summary>
	///	修改家族改名成功
	///	</summary>
	class PtcM2C_ModifyGuildNameNtf : Protocol
	{
		public TALNEVEX.ModifyArg Data = new TALNEVEX.ModifyArg();
		public PtcM2C_ModifyGuildNameNtf() : base() { }
		public override uint GetProtoType() { return 18518; }
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.ModifyArg>(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.ModifyArg>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_ModifyGuildNameNtf.Process(this);
		}
	}

	class Process_PtcM2C_ModifyGuildNameNtf
	{
		public static void Process(PtcM2C_ModifyGuildNameNtf roPtc)
		{
			var document = XDocuments.GetSpecificDocument<XRenameDocument>(XRenameDocument.uuID);
			// Only the name field of the notice is used to update the rename document.
			document.NotifyGuildNewName(roPtc.Data.name);
		}
	}

	///	<summary>
	///	领取选择领取属性
	///	</summary>
	class RpcC2M_WorldBossGuildAddAttr : Rpc
	{
		public WorldBossGuildAddAttrRes			oRes = null;
		public WorldBossGuildAddAttrArg oArg = new WorldBossGuildAddAttrArg();
		public RpcC2M_WorldBossGuildAddAttr() : base() { }

		public override uint GetRpcType() { return 9805; }

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<WorldBossGuildAddAttrArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<WorldBossGuildAddAttrRes>(stream);
		}

		public override void Process()
		{
			base.Process();	
			Process_RpcC2M_WorldBossGuildAddAttr.OnReply(oArg,oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_WorldBossGuildAddAttr.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_WorldBossGuildAddAttr
	{
		public static void OnReply(TALNEVEX.WorldBossGuildAddAttrArg oArg, TALNEVEX.WorldBossGuildAddAttrRes oRes)
		{
            // A null reply is shown as ERR_FAILED before any field is read.
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
                return;
            }
            if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
			{
				XUtliPoolLib.XSingleton<XMainClient.UI.UiUtility>.singleton.OnGetInvalidRequest(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName);
				return;
			}
			else
			{
                // Success and every failure code other than an invalid request reach
                // OnGetEncourageTwo, which receives the request and the reply and must check the
                // error code itself.
                XDocuments.GetSpecificDocument<XWorldBossDocument>(XWorldBossDocument.uuID).OnGetEncourageTwo(oArg, oRes);
			}
		}

		public static void OnTimeout(TALNEVEX.WorldBossGuildAddAttrArg oArg)
		{
		}
	}

	///	<summary>
	///	公会属性同步
	///	</summary>
	class PtcG2C_WorldBossGuildAddAttrSyncClientNtf : Protocol
	{
		public TALNEVEX.WorldBossGuildAddAttrSyncClient Data = new TALNEVEX.WorldBossGuildAddAttrSyncClient();
		public PtcG2C_WorldBossGuildAddAttrSyncClientNtf() : base() { }
		public override uint GetProtoType() { return 65314; }
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.WorldBossGuildAddAttrSyncClient>(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.WorldBossGuildAddAttrSyncClient>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_WorldBossGuildAddAttrSyncClientNtf.Process(this);
		}
	}

	class Process_PtcG2C_WorldBossGuildAddAttrSyncClientNtf
	{
		public static void Process(PtcG2C_WorldBossGuildAddAttrSyncClientNtf roPtc)
		{
            // The whole sync payload is handed to the world boss document without any filtering
            // here.
            XDocuments.GetSpecificDocument<XWorldBossDocument>(XWorldBossDocument.uuID).ReceiveGuildAttAttrSync(roPtc.Data);
		}
	}

	///	<summary>
	///	重登领红包请求请求
	///	</summary>
	class Process_RpcC2G_ArgentaActivity
	{
		/// <summary>
		/// Only ERR_SUCCESS updates the welfare document. Every other code, including an invalid
		/// request, is shown as a system tip, and oRes is read without a null check.
		/// </summary>
		public static void OnReply(TALNEVEX.ArgentaActivityArg oArg, TALNEVEX.ArgentaActivityRes oRes)
		{
			if (oRes.errorcode == TALNEVEX.ErrorCode.ERR_SUCCESS)
            {
				// Reaches the welfare document through its static Doc member rather than through
				// XDocuments.GetSpecificDocument.
				XWelfareDocument.Doc.OnGetArgentaActivityInfo(oArg, oRes);
            }
            else
            {
				//错误提示
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
            }
		}

		public static void OnTimeout(TALNEVEX.ArgentaActivityArg oArg)
		{
		}
	}

	///	<summary>
	///	领取平台分享
	///	</summary>
	class RpcC2G_GetPlatformShareChest : Rpc
	{
		public GetPlatformShareChestRes			oRes = null;
		public GetPlatformShareChestArg oArg = new GetPlatformShareChestArg();
		public RpcC2G_GetPlatformShareChest() : base() { }

		public override uint GetRpcType() { return 7875; }

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<GetPlatformShareChestArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<GetPlatformShareChestRes>(stream);
		}

		public override void Process()
		{
			base.Process();	
			Process_RpcC2G_GetPlatformShareChest.OnReply(oArg,oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_GetPlatformShareChest.OnTimeout(oArg);
		}
	}

	class Process_RpcC2G_GetPlatformShareChest
	{
		/// <summary>
		/// Neither a reply nor a timeout changes any client state for this call.
		/// </summary>
		public static void OnReply(TALNEVEX.GetPlatformShareChestArg oArg, TALNEVEX.GetPlatformShareChestRes oRes)
		{
		}

		public static void OnTimeout(TALNEVEX.GetPlatformShareChestArg oArg)
		{
		}
	}

	///	<summary>
	///	家族修改名称
	///	</summary>
	class RpcC2M_ModifyMsGuildName : Rpc
	{
		/// <summary>
		/// The reply and request types are ModifyRes and ModifyArg. ModifyArg is also the payload
		/// type of the guild rename notice above, whose name field updates the rename document.
		/// </summary>
		public ModifyRes			oRes = null;
		public ModifyArg oArg = new ModifyArg();
		public RpcC2M_ModifyMsGuildName() : base() { }

		/// <summary>
		/// Identifier for the guild rename call, distinct from the 18518 used by the rename notice.
		/// </summary>
		public override uint GetRpcType() { return 21709; }

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<ModifyArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<ModifyRes>(stream);
		}

		public override void Process()
		{
			base.Process();	
			Process_RpcC2M_ModifyMsGuildName.OnReply(oArg,oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_ModifyMsGuildName.OnTimeout(oArg);
		}
	}
}
