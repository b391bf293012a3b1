/*
 * Client-side messaging for dragon guild features: approval lists and settings, membership,
 * renaming, guild lists, tasks, the shop, positions and group binding. Each Rpc subclass creates
 * its argument object up front, writes it as protobuf on Serialize and reads the reply into oRes
 * on DeSerialize. Process then calls base.Process and hands both objects to a static OnReply in a
 * paired Process_ class, while OnTimeout forwards only the argument; every timeout handler shown
 * is empty. Protocol subclasses carry a server-pushed Data message and route the whole protocol
 * object to a static Process handler. Most reply handlers drop null replies, send invalid-request
 * results to a UI handler keyed by class name, and pass everything else to a document singleton.
 */
using System.IO;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	/// <summary>
	/// Requests the pending approval list; the reply feeds the approve document. The constant
	/// returned by GetRpcType differs from every other Rpc and Protocol type number in this file.
	/// </summary>
	class RpcC2M_FetchDGApps : Rpc
	{
		/// <summary>
		/// Allocated at construction so a caller can fill in fields before the call is sent;
		/// Serialize writes this same instance.
		/// </summary>
		public FetchDGAppArg oArg = new FetchDGAppArg();
		/// <summary>
		/// Stays null until DeSerialize runs, which is why the reply handler checks for null before
		/// reading result.
		/// </summary>
		public TALNEVEX.FetchDGAppRes oRes;
		public RpcC2M_FetchDGApps()
		{
		}

		public override uint GetRpcType()
		{
			return 48732;
		}

		/// <summary>
		/// Writes oArg into the stream with protobuf-net; the stream position and any framing are
		/// left to the Rpc base.
		/// </summary>
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.FetchDGAppArg>(stream , oArg);
		}
		/// <summary>
		/// Replaces oRes with a freshly deserialized instance rather than filling an existing one.
		/// </summary>
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.FetchDGAppRes>(stream);
		}
		/// <summary>
		/// The base processing runs before the reply is routed, so the reply handler sees any state
		/// it sets up.
		/// </summary>
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_FetchDGApps.OnReply(oArg, oRes);
		}
		/// <summary>
		/// The timeout argument object is ignored; only the original request argument reaches the
		/// handler.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_FetchDGApps.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_FetchDGApps
	{
		//RpcC2M_FetchDGApps的仅客户端逻辑处理不要放在这里, 这里仅供响应RPC调用
		public static void OnReply(FetchDGAppArg oArg, FetchDGAppRes oRes)
		{
			// A missing reply shows the generic failure code and skips the document update.
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}

			//以下是非法版本请求错误码处理
			if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
			{
				// ReflectedType here is the Process_ class, so the name passed is
				// "XMainClient.Process_RpcC2M_FetchDGApps", which tells the UI handler which reply
				// was rejected.
				string strClassName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strClassName);
				return;
			}

			// Any result other than an invalid request reaches the document, including failure
			// codes, so OnGetApproveList receives the raw result to inspect.
			XDragonGuildApproveDocument doc = XDocuments.GetSpecificDocument<XDragonGuildApproveDocument>(XDragonGuildApproveDocument.uuID);
			doc.OnGetApproveList(oRes);
		}

		public static void OnTimeout(FetchDGAppArg oArg)
		{

		}

	}

	/// <summary>
	/// Sends new recruiting settings; the reply handler only reports errors and does not touch any
	/// document.
	/// </summary>
	class RpcC2M_ChangeDragonGuildSetting : Rpc
	{
		public ChangeDragonGuildSettingArg oArg = new ChangeDragonGuildSettingArg();
		public TALNEVEX.ChangeDragonGuildSettingRes oRes;
		public RpcC2M_ChangeDragonGuildSetting()
		{
		}

		public override uint GetRpcType()
		{
			return 52505;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.ChangeDragonGuildSettingArg>(stream , oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.ChangeDragonGuildSettingRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_ChangeDragonGuildSetting.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_ChangeDragonGuildSetting.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_ChangeDragonGuildSetting
	{
		//RpcC2M_ChangeDragonGuildSetting的仅客户端逻辑处理不要放在这里, 这里仅供响应RPC调用
		public static void OnReply(ChangeDragonGuildSettingArg oArg, ChangeDragonGuildSettingRes oRes)
		{
			// Same null guard as the other handlers: show ERR_FAILED and return.
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}

			//以下是非法版本请求错误码处理
			if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
			{
				// Resolves to "XMainClient.Process_RpcC2M_ChangeDragonGuildSetting" for the
				// invalid-request UI handler.
				string strClassName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strClassName);
				return;
			}

			// A successful reply produces no visible effect here; only failures show a tip,
			// passing the result code together with the string argument shown.
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
			}
		}

		public static void OnTimeout(ChangeDragonGuildSettingArg oArg)
		{

		}

	}

	/// <summary>
	/// Server push carrying the current approval settings; unlike the Rpc classes it has no reply
	/// or timeout path.
	/// </summary>
	class PtcM2C_DragonGuildSettingChanged : Protocol
	{
		/// <summary>
		/// Pre-allocated, but DeSerialize replaces it with the decoded message, so references to
		/// the old instance go stale.
		/// </summary>
		public TALNEVEX.DragonGuildSettingChanged Data = new TALNEVEX.DragonGuildSettingChanged();
		public PtcM2C_DragonGuildSettingChanged()
		{
		}

		public override uint GetProtoType()
		{
			return 42603;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.DragonGuildSettingChanged>(stream , Data);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.DragonGuildSettingChanged>(stream);
		}
		/// <summary>
		/// Passes the protocol itself so the handler reads the decoded Data.
		/// </summary>
		public override void Process()
		{
			Process_PtcM2C_DragonGuildSettingChanged.Process(this);
		}

	}

	class Process_PtcM2C_DragonGuildSettingChanged
	{
		public static void Process(PtcM2C_DragonGuildSettingChanged roPtc)
		{
			// Fetches the approve document by its uuID each time rather than caching it.
			XDragonGuildApproveDocument doc = XDocuments.GetSpecificDocument<XDragonGuildApproveDocument>(XDragonGuildApproveDocument.uuID);

			DragonGuildApproveSetting setting = new DragonGuildApproveSetting();
			// The flag is inverted: needApproval 0 gives autoApprove true, and any other value,
			// such as 1 or 2, gives false.
			setting.autoApprove = roPtc.Data.needApproval == 0;
			// The recruit power threshold is copied unchanged into the setting's PPT.
			setting.PPT = roPtc.Data.recuitPPT;
			doc.OnSetApprove(setting);
		}
	}

	/// <summary>
	/// Sends an approve or reject decision; both the request and the reply go to the approve
	/// document.
	/// </summary>
	class RpcC2M_DragonGuildApproval : Rpc
	{
		public DragonGuildApprovalArg oArg = new DragonGuildApprovalArg();
		public TALNEVEX.DragonGuildApprovalRes oRes;
		public RpcC2M_DragonGuildApproval()
		{
		}

		public override uint GetRpcType()
		{
			return 4753;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.DragonGuildApprovalArg>(stream , oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.DragonGuildApprovalRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_DragonGuildApproval.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_DragonGuildApproval.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_DragonGuildApproval
	{
		//RpcC2M_DragonGuildApproval的仅客户端逻辑处理不要放在这里, 这里仅供响应RPC调用
		public static void OnReply(DragonGuildApprovalArg oArg, DragonGuildApprovalRes oRes)
		{
			// Null replies show the generic failure code and stop before the document is reached.
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}

			//以下是非法版本请求错误码处理
			if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
			{
				// Resolves to "XMainClient.Process_RpcC2M_DragonGuildApproval".
				string strClassName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strClassName);
				return;
			}

			XDragonGuildApproveDocument doc = XDocuments.GetSpecificDocument<XDragonGuildApproveDocument>(XDragonGuildApproveDocument.uuID);
			// Passes the argument along with the reply so the document has the request's fields
			// next to the result.
			doc.OnApprove(oArg, oRes);
		}

		public static void OnTimeout(DragonGuildApprovalArg oArg)
		{

		}

	}

	/// <summary>
	/// Used both for leaving the guild and for removing another member; which case applies is
	/// decided on reply from the role id in the argument.
	/// </summary>
	class RpcC2M_LeaveFromDragonGuild : Rpc
	{
		public LeaveDragonGuildArg oArg = new LeaveDragonGuildArg();
		public TALNEVEX.LeaveDragonGuildRes oRes;
		public RpcC2M_LeaveFromDragonGuild()
		{
		}

		public override uint GetRpcType()
		{
			return 9882;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.LeaveDragonGuildArg>(stream , oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.LeaveDragonGuildRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_LeaveFromDragonGuild.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_LeaveFromDragonGuild.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_LeaveFromDragonGuild
	{
		//RpcC2M_LeaveFromDragonGuild的仅客户端逻辑处理不要放在这里, 这里仅供响应RPC调用
		public static void OnReply(LeaveDragonGuildArg oArg, LeaveDragonGuildRes oRes)
		{
			if (oRes == null)
			{
				// Unlike the other handlers, a null reply is reported through ShowSystemTip with
				// ERR_FAILED instead of ShowErrorCode.
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}

			//以下是非法版本请求错误码处理
			if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
			{
				// Resolves to "XMainClient.Process_RpcC2M_LeaveFromDragonGuild".
				string strClassName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strClassName);
				return;
			}

			// Without a local player entity there is nothing to compare against, so the reply is
			// dropped with no UI feedback.
			XPlayer player = XSingleton<XEntityMgr>.singleton.Player;
			if (player == null)
			{
				return;
			}

			// A match means the local player left; a mismatch means someone else was removed. For
			// example, with a local entity id of 1001, roleid 1001 goes to OnLeaveDragonGuild and
			// roleid 2002 goes to OnKickAss.
			if (player.Attributes.EntityID == oArg.roleid)
            {
				XDragonGuildDocument.Doc.OnLeaveDragonGuild(oRes);
            }
			else
            {
				XDragonGuildDocument.Doc.OnKickAss(oArg, oRes);
			}
		}

		public static void OnTimeout(LeaveDragonGuildArg oArg)
		{

		}

	}

	/// <summary>
	/// Requests a guild rename; the reply goes unchecked to the rename document.
	/// </summary>
	class RpcC2M_ModifyDragonGuildName : Rpc
	{
		public ModifyDragonGuildNameArg oArg = new ModifyDragonGuildNameArg();
		public TALNEVEX.ModifyDragonGuildNameRes oRes;
		public RpcC2M_ModifyDragonGuildName()
		{
		}

		public override uint GetRpcType()
		{
			return 10624;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.ModifyDragonGuildNameArg>(stream , oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.ModifyDragonGuildNameRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_ModifyDragonGuildName.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_ModifyDragonGuildName.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_ModifyDragonGuildName
	{
		//RpcC2M_ModifyDragonGuildName的仅客户端逻辑处理不要放在这里, 这里仅供响应RPC调用
		public static void OnReply(ModifyDragonGuildNameArg oArg, ModifyDragonGuildNameRes oRes)
		{
			// There is no null or invalid-request check here, so the rename document receives both
			// the argument and the reply as they are.
			XDocuments.GetSpecificDocument<XRenameDocument>(XRenameDocument.uuID).ReceiveDragonGuildRenameVolume(oArg, oRes);
		}

		public static void OnTimeout(ModifyDragonGuildNameArg oArg)
		{

		}

	}

	/// <summary>
	/// Server push whose decoded Data is handed to a handler with an empty body, so it currently
	/// has no effect on the client.
	/// </summary>
	class PtcM2C_DragonGuildNameNtf : Protocol
	{
		public TALNEVEX.DragonGuildNameNtf Data = new TALNEVEX.DragonGuildNameNtf();
		public PtcM2C_DragonGuildNameNtf()
		{
		}

		public override uint GetProtoType()
		{
			return 35553;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.DragonGuildNameNtf>(stream , Data);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.DragonGuildNameNtf>(stream);
		}
		public override void Process()
		{
			Process_PtcM2C_DragonGuildNameNtf.Process(this);
		}
	}

	class Process_PtcM2C_DragonGuildNameNtf
	{
		/// <summary>
		/// Empty body: the notification is deserialized and then discarded.
		/// </summary>
		public static void Process(PtcM2C_DragonGuildNameNtf roPtc)
		{
		}

	}

	/// <summary>
	/// Requests the member list of the guild.
	/// </summary>
	class RpcC2M_AskDragonGuildMembers : Rpc
	{
		public DragonGuildMemberArg oArg = new DragonGuildMemberArg();
		public TALNEVEX.DragonGuildMemberRes oRes;
		public RpcC2M_AskDragonGuildMembers()
		{
		}

		public override uint GetRpcType()
		{
			return 26644;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.DragonGuildMemberArg>(stream , oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.DragonGuildMemberRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_AskDragonGuildMembers.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_AskDragonGuildMembers.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_AskDragonGuildMembers
	{
		//RpcC2M_AskDragonGuildMembers的仅客户端逻辑处理不要放在这里, 这里仅供响应RPC调用
		public static void OnReply(DragonGuildMemberArg oArg, DragonGuildMemberRes oRes)
		{
			// Forwards the reply as is, with no null or result check, so the guild document must
			// handle both.
			XDragonGuildDocument.Doc.OnGetMemberList(oRes);
		}

		public static void OnTimeout(DragonGuildMemberArg oArg)
		{

		}

	}

	/// <summary>
	/// Shared by two screens; the reason field in the argument decides which document receives the
	/// list.
	/// </summary>
	class RpcC2M_FetchDragonGuildList : Rpc
	{
		public FetchDragonGuildListArg oArg = new FetchDragonGuildListArg();
		public TALNEVEX.FetchDragonGuildRes oRes;
		public RpcC2M_FetchDragonGuildList()
		{
		}

		public override uint GetRpcType()
		{
			return 23518;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.FetchDragonGuildListArg>(stream , oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.FetchDragonGuildRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_FetchDragonGuildList.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_FetchDragonGuildList.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_FetchDragonGuildList
	{
		//RpcC2M_FetchDragonGuildList的仅客户端逻辑处理不要放在这里, 这里仅供响应RPC调用
		public static void OnReply(FetchDragonGuildListArg oArg, FetchDragonGuildRes oRes)
		{
			// Null replies show the generic failure code and reach neither document.
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}

			//以下是非法版本请求错误码处理
			if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
			{
				// Resolves to "XMainClient.Process_RpcC2M_FetchDragonGuildList".
				string strClassName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strClassName);
				return;
			}

			// A reason of 2 sends the list to the rank document; any other value, such as 0, 1 or
			// 3, goes to the guild list document.
			if (oArg.reason == 2)
			{
				XRankDocument doc = XDocuments.GetSpecificDocument<XRankDocument>(XRankDocument.uuID);
				doc.OnGetDragonGuildList(oArg, oRes);
			}
			else
            {
				XDragonGuildListDocument.Doc.OnGetDragonGuildList(oArg, oRes);
			}
		}

		public static void OnTimeout(FetchDragonGuildListArg oArg)
		{

		}

	}

	/// <summary>
	/// Requests dragon guild task information; this reply reports its status in errorcode rather
	/// than result.
	/// </summary>
	class RpcC2M_GetDragonGuildTaskInfo : Rpc
	{
		public GetDragonGuildTaskInfoArg oArg = new GetDragonGuildTaskInfoArg();
		public TALNEVEX.GetDragonGuildTaskInfoRes oRes;
		public RpcC2M_GetDragonGuildTaskInfo()
		{
		}

		public override uint GetRpcType()
		{
			return 36879;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.GetDragonGuildTaskInfoArg>(stream , oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GetDragonGuildTaskInfoRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetDragonGuildTaskInfo.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetDragonGuildTaskInfo.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_GetDragonGuildTaskInfo
	{
		//RpcC2M_GetDragonGuildTaskInfo的仅客户端逻辑处理不要放在这里, 这里仅供响应RPC调用
		public static void OnReply(GetDragonGuildTaskInfoArg oArg, GetDragonGuildTaskInfoRes oRes)
		{
			// Any errorcode other than ERR_SUCCESS shows a tip and stops, so OnGetInfo only runs
			// on success.
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
				return;
			}

			XDragonGuildTaskDocument doc = XDocuments.GetSpecificDocument<XDragonGuildTaskDocument>(XDragonGuildTaskDocument.uuID);
			doc.OnGetInfo(oRes);
		}

		public static void OnTimeout(GetDragonGuildTaskInfoArg oArg)
		{

		}

	}

    /// <summary>
    /// Claims a task or achievement chest; on success the task type in the argument selects which
    /// document method records the claim.
    /// </summary>
    class RpcC2G_GetDragonGuildTaskChest : Rpc
    {
        public GetDragonGuildTaskChestArg oArg = new GetDragonGuildTaskChestArg();
        public TALNEVEX.GetDragonGuildTaskChestRes oRes;
        public RpcC2G_GetDragonGuildTaskChest()
        {
        }

        public override uint GetRpcType()
        {
            return 15059;
        }

        public override void Serialize(MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.GetDragonGuildTaskChestArg>(stream, oArg);
        }
        public override void DeSerialize(MemoryStream stream)
        {
            oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GetDragonGuildTaskChestRes>(stream);
        }
        public override void Process()
        {
            base.Process();
            Process_RpcC2G_GetDragonGuildTaskChest.OnReply(oArg, oRes);
        }
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_GetDragonGuildTaskChest.OnTimeout(oArg);
        }
    }

    class Process_RpcC2G_GetDragonGuildTaskChest
    {
        //RpcC2G_GetDragonGuildTaskChest的仅客户端逻辑处理不要放在这里, 这里仅供响应RPC调用
        public static void OnReply(GetDragonGuildTaskChestArg oArg, GetDragonGuildTaskChestRes oRes)
        {
            // A failing errorcode shows a tip and returns before any document update.
            if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
                return;
            }

			XDragonGuildTaskDocument doc = XDocuments.GetSpecificDocument<XDragonGuildTaskDocument>(XDragonGuildTaskDocument.uuID);
			// Only the achievement and normal task types are handled; after a successful reply,
			// any other type leaves the document untouched.
			if (oArg.type == DragonGuildTaskType.TASK_ACHIVEMENT)
            {
				// Only the task id from the request is passed on; nothing from the reply is used.
				doc.OnFetchAchieve(oArg.taskid);
			}
			else if (oArg.type == DragonGuildTaskType.TASK_NORMAL)
            {
				doc.OnFetchTask(oArg.taskid);
            }
        }

        public static void OnTimeout(GetDragonGuildTaskChestArg oArg)
        {

        }

    }

    /// <summary>
    /// Buys an item from the dragon guild shop; the reply goes to the shared normal shop document.
    /// </summary>
    class RpcC2M_BuyDragonGuildShopItem : Rpc
    {
        public TALNEVEX.BuyDragonGuildShopItemArg oArg = new TALNEVEX.BuyDragonGuildShopItemArg();
        public TALNEVEX.BuyDragonGuildShopItemRes oRes;

        public RpcC2M_BuyDragonGuildShopItem()
        {
        }

        public override uint GetRpcType()
        {
            return 24893;
        }

        public override void Serialize(MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.BuyDragonGuildShopItemArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.BuyDragonGuildShopItemRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_BuyDragonGuildShopItem.OnReply(oArg, oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2M_BuyDragonGuildShopItem.OnTimeout(oArg);
        }
    }

    class Process_RpcC2M_BuyDragonGuildShopItem
    {
        //RpcC2M_BuyDragonGuildShopItem的仅客户端逻辑处理不要放在这里, 这里仅供响应RPC调用
        public static void OnReply(TALNEVEX.BuyDragonGuildShopItemArg oArg, TALNEVEX.BuyDragonGuildShopItemRes oRes)
        {
            // The shop document gets the argument and the reply unchecked, so it must deal with
            // null or failed results itself.
            XDocuments.GetSpecificDocument<XNormalShopDocument>(XNormalShopDocument.uuID).OnGetBuy(oArg, oRes);
        }

        public static void OnTimeout(TALNEVEX.BuyDragonGuildShopItemArg oArg)
        {

        }

    }

    /// <summary>
    /// Fetches the guild shop goods list for the shared normal shop document.
    /// </summary>
    class RpcC2M_GetDragonGuildShop : Rpc
    {
        public TALNEVEX.GetDragonGuildShopArg oArg = new TALNEVEX.GetDragonGuildShopArg();
        public TALNEVEX.GetDragonGuildShopRes oRes;

        public RpcC2M_GetDragonGuildShop()
        {
        }

        public override uint GetRpcType()
        {
            return 6075;
        }

        public override void Serialize(MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.GetDragonGuildShopArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GetDragonGuildShopRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_GetDragonGuildShop.OnReply(oArg, oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2M_GetDragonGuildShop.OnTimeout(oArg);
        }
    }

    class Process_RpcC2M_GetDragonGuildShop
    {
        //RpcC2M_GetDragonGuildShop的仅客户端逻辑处理不要放在这里, 这里仅供响应RPC调用
        public static void OnReply(TALNEVEX.GetDragonGuildShopArg oArg, TALNEVEX.GetDragonGuildShopRes oRes)
        {
            // No null or result checks happen here; both objects go straight to OnGetGoodsList.
            XDocuments.GetSpecificDocument<XNormalShopDocument>(XNormalShopDocument.uuID).OnGetGoodsList(oArg, oRes);
        }

        public static void OnTimeout(TALNEVEX.GetDragonGuildShopArg oArg)
        {

        }

    }

    /// <summary>
    /// Fetches the guild shop purchase record.
    /// </summary>
    class RpcC2M_GetDragonGuildShopRecord : Rpc
    {
        public TALNEVEX.GetDragonGuildShopRecordArg oArg = new TALNEVEX.GetDragonGuildShopRecordArg();
        public TALNEVEX.GetDragonGuildShopRecordRes oRes;

        public RpcC2M_GetDragonGuildShopRecord()
        {
        }

        public override uint GetRpcType()
        {
            return 3114;
        }

        public override void Serialize(MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.GetDragonGuildShopRecordArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GetDragonGuildShopRecordRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_GetDragonGuildShopRecord.OnReply(oArg, oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2M_GetDragonGuildShopRecord.OnTimeout(oArg);
        }
    }

    class Process_RpcC2M_GetDragonGuildShopRecord
    {
        //RpcC2M_GetDragonGuildShopRecord的仅客户端逻辑处理不要放在这里, 这里仅供响应RPC调用
        public static void OnReply(TALNEVEX.GetDragonGuildShopRecordArg oArg, TALNEVEX.GetDragonGuildShopRecordRes oRes)
        {
            // Only the reply reaches the guild document, unchecked; the argument is not used.
            XDragonGuildDocument.Doc.OnGetShopRecordBack(oRes);
        }

        public static void OnTimeout(TALNEVEX.GetDragonGuildShopRecordArg oArg)
        {

        }

    }

	/// <summary>
	/// Changes a member's position in the guild.
	/// </summary>
	class RpcC2M_ChangeDragonGuildPosition : Rpc
	{
		public ChangeDragonGuildPositionArg oArg = new ChangeDragonGuildPositionArg();
		public TALNEVEX.ChangeDragonGuildPositionRes oRes;
		public RpcC2M_ChangeDragonGuildPosition()
		{
		}

		public override uint GetRpcType()
		{
			return 3888;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.ChangeDragonGuildPositionArg>(stream , oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.ChangeDragonGuildPositionRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_ChangeDragonGuildPosition.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_ChangeDragonGuildPosition.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_ChangeDragonGuildPosition
	{
		//RpcC2M_ChangeDragonGuildPosition的仅客户端逻辑处理不要放在这里, 这里仅供响应RPC调用
		public static void OnReply(ChangeDragonGuildPositionArg oArg, ChangeDragonGuildPositionRes oRes)
		{
			// Null replies show the generic failure code and stop.
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}

			//以下是非法版本请求错误码处理
			if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
			{
				// Resolves to "XMainClient.Process_RpcC2M_ChangeDragonGuildPosition".
				string strClassName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strClassName);
				return;
			}

			// Failure results other than an invalid request still reach the document, along with
			// the argument, so OnChangePosition decides how to report them.
			XDragonGuildDocument.Doc.OnChangePosition(oArg, oRes);
		}

		public static void OnTimeout(ChangeDragonGuildPositionArg oArg)
		{

		}

	}

	/// <summary>
	/// Fetches the guild's group-binding information.
	/// </summary>
	class RpcC2M_GetDragonGuildBindInfo : Rpc
	{
		public GetDragonGuildBindInfoArg oArg = new GetDragonGuildBindInfoArg();
		public TALNEVEX.GetDragonGuildBindInfoRes oRes;
		public RpcC2M_GetDragonGuildBindInfo()
		{
		}

		public override uint GetRpcType()
		{
			return 39788;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.GetDragonGuildBindInfoArg>(stream , oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.GetDragonGuildBindInfoRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetDragonGuildBindInfo.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetDragonGuildBindInfo.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_GetDragonGuildBindInfo
	{
		//RpcC2M_GetDragonGuildBindInfo的仅客户端逻辑处理不要放在这里, 这里仅供响应RPC调用
		public static void OnReply(GetDragonGuildBindInfoArg oArg, GetDragonGuildBindInfoRes oRes)
		{
			// Null replies show the generic failure code and stop.
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}

			//以下是非法版本请求错误码处理
			if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
			{
				// Resolves to "XMainClient.Process_RpcC2M_GetDragonGuildBindInfo".
				string strClassName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strClassName);
				return;
			}

			// Both objects are passed so the document has the request next to the binding result.
			XDragonGuildDocument.Doc.OnGetQQGroupBindInfo(oArg, oRes);
		}

		public static void OnTimeout(GetDragonGuildBindInfoArg oArg)
		{

		}

	}

	/// <summary>
	/// Sends a group-binding request; its argument type is DragonGuildBindReq.
	/// </summary>
	class RpcC2M_DragonGuildBindGroupReq : Rpc
	{
		public DragonGuildBindReq oArg = new DragonGuildBindReq();
		public TALNEVEX.DragonGuildBindRes oRes;
		public RpcC2M_DragonGuildBindGroupReq()
		{
		}

		public override uint GetRpcType()
		{
			return 34774;
		}

		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.DragonGuildBindReq>(stream , oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.DragonGuildBindRes>(stream);
		}
		/// <summary>
		/// As in the other Rpc classes, base processing runs before the static reply handler gets
		/// the argument and the decoded reply.
		/// </summary>
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_DragonGuildBindGroupReq.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_DragonGuildBindGroupReq.OnTimeout(oArg);
		}
	}
}
