/*
 * Applies a scene state notice of type 4376: it stores the ready flag as the scene's started state
 * and passes the role's special state to the local player if one exists.
 */
using XUtliPoolLib;
using TALNEVEX;
using System.IO;
using ProtoBuf;

namespace XMainClient
{
    class PtcG2C_SceneStateNtf : Protocol
    {
        public TALNEVEX.SceneStateNtf Data = new TALNEVEX.SceneStateNtf();
        public override uint GetProtoType()
        {
            return 4376u;
        }
        public override void Serialize(System.IO.MemoryStream stream)
        {
            Serializer.Serialize(stream, Data);
        }
        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            Data = Serializer.Deserialize<TALNEVEX.SceneStateNtf>(stream);
        }
        public override void Process()
        {
            Process_PtcG2C_SceneStateNtf.Process(this);
        }
    }

    class Process_PtcG2C_SceneStateNtf
    {
        public static void Process(PtcG2C_SceneStateNtf roPtc)
        {
            // This is set before the player check, so the started flag updates even when no player
            // entity is loaded yet.
            XSingleton<XScene>.singleton.SceneStarted = roPtc.Data.state.isready;
            if (XSingleton<XEntityMgr>.singleton.Player != null)
            {
                XSingleton<XEntityMgr>.singleton.Player.UpdateSpecialStateFromServer(roPtc.Data.rolespecialstate, uint.MaxValue);
            }
        }
    }
}
