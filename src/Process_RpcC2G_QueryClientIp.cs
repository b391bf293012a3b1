/*
 * Stores the client IP from the reply in XChatDocument.m_ClientIP, then sends an audio auth key
 * request carrying that IP, whose reply Process_RpcC2A_AudioAuthKey handles.
 */
using XUtliPoolLib;
using XMainClient;
using ProtoBuf;
using TALNEVEX;


namespace XMainClient
{
	class Process_RpcC2G_QueryClientIp
	{
        public static void OnReply(QueryClientIpArg oArg, QueryClientIpRes oRes)
        {
            XChatDocument.m_ClientIP = oRes.ip;

            RpcC2A_AudioAuthKey rpc = new RpcC2A_AudioAuthKey();
            rpc.oArg.ip = oRes.ip;
            // open_id is sent as a fixed literal string.
            rpc.oArg.open_id = "OPEN_ID_PLACEHOLDER";
            XSingleton<XClientNetwork>.singleton.Send(rpc);
        }

		public static void OnTimeout(QueryClientIpArg oArg)
		{
		}
	}
}
