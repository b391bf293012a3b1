/*
 * Passes each door state in the payload to XLevelScriptMgr's SyncWallState, by name and on/off
 * flag.
 */
using XUtliPoolLib;
using XMainClient;
using ProtoBuf;
using TALNEVEX;


namespace XMainClient
{
	class Process_PtcG2C_LevelScriptStateNtf
	{
        public static void Process(PtcG2C_LevelScriptStateNtf roPtc)
        {
            // Entries are applied in list order, so a name listed twice ends with its last flag,
            // and an empty list changes nothing.
            for (int i = 0; i < roPtc.Data.doorStates.Count; ++i)
            {
                XSingleton<XLevelScriptMgr>.singleton.SyncWallState(roPtc.Data.doorStates[i].name, roPtc.Data.doorStates[i].isOn);
            }
        }
	}
}
