using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XChatDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XChatDocument");

		public override uint ID
		{
			get
			{
				return XChatDocument.uuID;
			}
		}

		// Voice chat sign-in, filled by the auth key reply: two main and two slave servers.
		public static bool m_ApolloInited = false;

		public static byte[] m_ApolloKey = null;

		public static int[] m_ApolloIPtable = new int[4];

		public static string m_ClientIP = "";

		public List<ChatOfflineNotify> OfflineMsgs = new List<ChatOfflineNotify>();

		public Dictionary<uint, List<ChatInfo>> ChannelMsgs = new Dictionary<uint, List<ChatInfo>>();

		public void ReceiveOfflineMsg(PtcM2C_MCChatOffLineNotify roPtc)
		{
			this.OfflineMsgs.Add(roPtc.Data);
		}

		public void OnReceiveChatInfo(ChatInfo info)
		{
			List<ChatInfo> list;
			if (!this.ChannelMsgs.TryGetValue(info.channel, out list))
			{
				list = new List<ChatInfo>();
				this.ChannelMsgs[info.channel] = list;
			}
			list.Add(info);
		}

		// An admin order clears every line the role wrote, in every channel.
		public void ClearRoleMsg(ulong roleid)
		{
			foreach (List<ChatInfo> list in this.ChannelMsgs.Values)
			{
				list.RemoveAll((ChatInfo info) => info.roleid == roleid);
			}
		}

		// Clearing a private chat list drops the friend's lines.
		public void ClearFriendMsg(ulong roleid)
		{
			this.ClearRoleMsg(roleid);
		}
	}
}
