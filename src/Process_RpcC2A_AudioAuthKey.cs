/*
 * Stores the audio auth key and four server address values from the reply in XChatDocument's
 * static fields; a timeout does nothing.
 */
using XUtliPoolLib;
using XMainClient;
using ProtoBuf;
using TALNEVEX;
using System.Text;

namespace XMainClient
{
	class Process_RpcC2A_AudioAuthKey
	{
        public static void OnReply(AudioAuthKeyArg oArg, AudioAuthKeyRes oRes)
        {
            // A null reply leaves every stored value unchanged, and so does any non-success error
            // code.
            if (oRes == null)
            {
                return;
            }

            if (oRes.error == ErrorCode.ERR_SUCCESS)
            {
                XChatDocument.m_ApolloInited = true;
                // Encoding.Default is the platform's default text encoding, so the bytes for
                // non-ASCII keys can differ between platforms.
                XChatDocument.m_ApolloKey = Encoding.Default.GetBytes(oRes.szAuthKey);
                // Slots 0 to 3 are written, so m_ApolloIPtable must hold at least four entries;
                // the int cast wraps large values, for example 4294967295 becomes -1.
                XChatDocument.m_ApolloIPtable[0] = (int)oRes.dwMainSvrUrl1;
                XChatDocument.m_ApolloIPtable[1] = (int)oRes.dwMainSvrUrl2;
                XChatDocument.m_ApolloIPtable[2] = (int)oRes.dwSlaveSvrUrl1;
                XChatDocument.m_ApolloIPtable[3] = (int)oRes.dwSlaveSvrUrl2;
            }
        }

		public static void OnTimeout(AudioAuthKeyArg oArg)
		{
		}
	}
}
