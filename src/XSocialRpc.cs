/*
 * Asks the server to clear private chat with one role and then updates the chat view. On reply it
 * resets the selected friend to 0 and drops that role's messages from the chat document. It then
 * redraws the friends tab and its red marker and hides the modal dialog. Fields of oRes are not
 * read, so any reply runs these steps, and a timeout does nothing.
 */
using TALNEVEX;
using System.IO;
using XUtliPoolLib;
using ProtoBuf;
using XMainClient.UI.UICommon;
using XMainClient.UI;

namespace XMainClient
{
	internal class RpcC2M_ClearPrivateChatList : Rpc
	{
		public TALNEVEX.ClearPrivateChatListArg oArg = new TALNEVEX.ClearPrivateChatListArg();

		public TALNEVEX.ClearPrivateChatListRes oRes;
		public RpcC2M_ClearPrivateChatList()
		{
		}
		public override uint GetRpcType()
		{
			return 27304u;
		}
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.ClearPrivateChatListArg>(stream, this.oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.ClearPrivateChatListRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_ClearPrivateChatList.OnReply(this.oArg, this.oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_ClearPrivateChatList.OnTimeout(this.oArg);
		}
	}
	internal class Process_RpcC2M_ClearPrivateChatList
	{
		public static void OnReply(TALNEVEX.ClearPrivateChatListArg oArg, TALNEVEX.ClearPrivateChatListRes oRes)
		{
			XChatView singleton = DlgBase<XChatView, XChatBehaviour>.singleton;
			singleton.ChatFriendId = 0uL;
			// The role to clear comes from the request, since the reply carries nothing that is
			// used here.
			singleton.ChatDoc.ClearFriendMsg(oArg.roleid);
			singleton.RefreshFriendUI(XChatView.ChatFriendState.FRIENDS);
			singleton.ShowTabFriendRed();
			DlgBase<ModalDlg, ModalDlgBehaviour>.singleton.SetVisible(false, true);
		}
		public static void OnTimeout(TALNEVEX.ClearPrivateChatListArg oArg)
		{
		}
	}
}
