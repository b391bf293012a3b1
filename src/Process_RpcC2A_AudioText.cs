/*
 * Receives the audio text reply and its timeout; both handlers return without using their
 * arguments.
 */
using XUtliPoolLib;
using XMainClient;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2A_AudioText
	{
        public static void OnReply(AudioTextArg oArg, AudioTextRes oRes)
        {
        }

		public static void OnTimeout(AudioTextArg oArg)
		{
		}
	}
}
