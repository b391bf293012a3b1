/*
 * Forwards an incoming chat message to the chat document. In the Korea area, messages on channels
 * 1 and 10 are dropped when their language type is not among the configured chat languages.
 */
using System;
using ProtoBuf;
using XUtliPoolLib;
using XMainClient;
using TALNEVEX;
using XMainClient.UI;
namespace XMainClient
{
	class Process_PtcT2C_ChatNotify
	{
		public static void Process(PtcT2C_ChatNotify roPtc)
		{
			XChatDocument specificDocument = XDocuments.GetSpecificDocument<XChatDocument>(XChatDocument.uuID);
			if (XSingleton<XLanguageSettingHelper>.singleton.CurrentArea == XLanguageSettingHelper.Area.Korea && (roPtc.Data.chatinfo.channel == 1U || roPtc.Data.chatinfo.channel == 10U))
			{
				// For example, a Korea-area message on channel 10 whose langType is missing from
				// ChatLanguage returns here and never reaches the chat document; other channels
				// and areas skip this check.
				if (!XSingleton<XLanguageSettingHelper>.singleton.ChatLanguage.Contains(roPtc.Data.chatinfo.langType))
				{
					return;
				}
			}
			specificDocument.OnReceiveChatInfo(roPtc.Data.chatinfo);
		}
	}
}
