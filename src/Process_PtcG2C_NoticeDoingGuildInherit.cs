/*
 * Entry point for the decoded notice that PtcG2C_NoticeDoingGuildInherit.Process forwards here.
 */
using TALNEVEX;
using XUtliPoolLib;
using TALNEVEX;

namespace XMainClient
{
	class Process_PtcG2C_NoticeDoingGuildInherit
	{
        public static void Process(PtcG2C_NoticeDoingGuildInherit roPtc)
        {
        }
	}
}
