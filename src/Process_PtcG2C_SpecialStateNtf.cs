/*
 * Logs the special state notice, then applies its state and effect mask to the entity with that
 * uid if the client has one.
 */
using XMainClient;
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	class Process_PtcG2C_SpecialStateNtf
	{
        public static void Process(PtcG2C_SpecialStateNtf roPtc)
        {
            // The log is written before the lookup, so it appears even when no entity matches the
            // uid.
            XSingleton<XDebug>.singleton.AddLog(roPtc.Data.uid.ToString(), " got specialStateNtf state ", roPtc.Data.state.ToString(), " mask ", roPtc.Data.effectmask.ToString());
            XEntity entity = XSingleton<XEntityMgr>.singleton.GetEntity(roPtc.Data.uid);
            // When GetEntity returns null, the update is skipped.
            if (null != entity)
            {
                entity.UpdateSpecialStateFromServer(roPtc.Data.state, roPtc.Data.effectmask);
            }
        }
	}
}
